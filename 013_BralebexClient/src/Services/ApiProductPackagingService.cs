/*
 * Reads product packaging records from the hub, either all of them or those changed since a given
 * time, with includes and the deleted flag passed on untouched.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

public class ApiProductPackagingService : IProductPackagingService
{
    private readonly IApiClient _apiClient;

    public ApiProductPackagingService(IApiClient apiCLient)
    {
        _apiClient = apiCLient;
    }

    public async Task<List<ProductPackaging>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductPackaging_GetAllAsync(includes, includeDeleted);
    }

    /// <summary>
    /// The dateTime is sent as given; its kind and time zone are not adjusted here.
    /// </summary>
    public async Task<List<ProductPackaging>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductPackaging_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
