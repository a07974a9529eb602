/*
 * Fetches all egg defects by passing the include list and deleted flag straight to the API
 * client's hub and returning its list as is, with no caching or events.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

public class ApiEggDefectService : IEggDefectService
{
    private readonly IApiClient _apiClient;

    public ApiEggDefectService(IApiClient apiCLient)
    {
        _apiClient = apiCLient;
    }

    public async Task<List<EggDefect>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggDefect_GetAllAsync(includes, includeDeleted);
    }
}
