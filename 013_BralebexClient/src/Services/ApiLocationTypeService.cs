using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

/// <summary>
/// Location types are reference data; the full list is read through the shared service cache.
/// </summary>
public class ApiLocationTypeService : ILocationTypeService
{
    private readonly IApiClient _apiClient;
    private readonly IServiceCache _cache;

    public ApiLocationTypeService(IApiClient apiCLient, IServiceCache cache)
    {
        _apiClient = apiCLient;
        _cache = cache;
    }

    public async Task<LocationType?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.LocationType_FindByIdAsync(id, includes);
    }

    public async Task<List<LocationType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // A copy of the cached list, so callers that change it leave the cache unchanged.
        return (await GetAllCachedAsync(includes, includeDeleted)).ToList();
    }

    /// <summary>
    /// Bypasses the cache to fetch fresh changes.
    /// </summary>
    public async Task<List<LocationType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.LocationType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    private async Task<List<LocationType>> GetAllCachedAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var cacheKey = _cache.BuildCacheKey<LocationType>("GetAll", includes, includeDeleted);
        return await _cache.GetOrCreateAsync(
            cacheKey,
            null,
            async _ => await _apiClient.Hub.LocationType_GetAllAsync(includes, includeDeleted).ConfigureAwait(false) ?? [],
            CancellationToken.None).ConfigureAwait(false);
    }
}
