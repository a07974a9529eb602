/*
 * Looks up packaging material types through the API client's hub, either one by id or all of them,
 * passing includes and the deleted flag through untouched.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

public class ApiPackagingMaterialTypeService : IPackagingMaterialTypeService
{
    private readonly IApiClient _apiClient;

    public ApiPackagingMaterialTypeService(IApiClient apiCLient)
    {
        _apiClient = apiCLient;
    }

    /// <summary>
    /// The result type allows null, and this method returns whatever the hub gives back.
    /// </summary>
    public async Task<PackagingMaterialType?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.PackagingMaterialType_FindByIdAsync(id, includes);
    }

    public async Task<List<PackagingMaterialType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.PackagingMaterialType_GetAllAsync(includes, includeDeleted);
    }
}
