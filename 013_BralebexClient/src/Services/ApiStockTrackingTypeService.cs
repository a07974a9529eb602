using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

/// <summary>
/// Stock tracking types are reference data; the full list is read through the shared service cache.
/// </summary>
public class ApiStockTrackingTypeService : IStockTrackingTypeService
{
    private readonly IApiClient _apiClient;
    private readonly IServiceCache _cache;

    public ApiStockTrackingTypeService(IApiClient apiCLient, IServiceCache cache)
    {
        _apiClient = apiCLient;
        _cache = cache;
    }

    public async Task<StockTrackingType?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.StockTrackingType_FindByIdAsync(id, includes);
    }

    public async Task<List<StockTrackingType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // A copy of the cached list, so callers that change it leave the cache unchanged.
        return (await GetAllCachedAsync(includes, includeDeleted)).ToList();
    }

    private async Task<List<StockTrackingType>> GetAllCachedAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var cacheKey = _cache.BuildCacheKey<StockTrackingType>("GetAll", includes, includeDeleted);
        return await _cache.GetOrCreateAsync(
            cacheKey,
            null,
            async _ => await _apiClient.Hub.StockTrackingType_GetAllAsync(includes, includeDeleted).ConfigureAwait(false) ?? [],
            CancellationToken.None).ConfigureAwait(false);
    }
}
