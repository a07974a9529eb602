/*
 * Serves egg production systems with the full list held in the service cache under a key built
 * from the includes and deleted flag. GetUpdatedSinceAsync skips the cache and asks the hub
 * directly each time.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

public class ApiEggProductionSystemService : IEggProductionSystemService
{
    private readonly IApiClient _apiClient;
    private readonly IServiceCache _cache;

    public ApiEggProductionSystemService(IApiClient apiCLient, IServiceCache cache)
    {
        _apiClient = apiCLient;
        _cache = cache;
    }

    public async Task<List<EggProductionSystem>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await this.GetAllCachedAsync(includes, includeDeleted);
        // ToList builds a new list on each call, so a caller adding or removing items does not
        // alter the list held in the cache.
        return result.ToList();
    }

    public async Task<List<EggProductionSystem>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggProductionSystem_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    private async Task<List<EggProductionSystem>> GetAllCachedAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var cacheKey = _cache.BuildCacheKey<EggProductionSystem>("GetAll", includes, includeDeleted);
        var r1 = await _cache.GetOrCreateAsync(cacheKey, null, async (_) =>
        {
            var r2 = await _apiClient.Hub.EggProductionSystem_GetAllAsync(includes, includeDeleted).ConfigureAwait(false);
            // A null hub answer is turned into an empty list before it is handed back to the
            // cache.
            return r2 ?? [];
        }).ConfigureAwait(false);
        return r1;
    }
}
