/*
 * Returns product types from a shared service cache, calling the hub only when no entry exists for
 * the given includes and deleted flag.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

public class ApiProductTypeService : IProductTypeService
{
    private readonly IApiClient _apiClient;
    private readonly IServiceCache _cache;

    public ApiProductTypeService(IApiClient apiCLient, IServiceCache cache)
    {
        _apiClient = apiCLient;
        _cache = cache;
    }

    public async Task<List<ProductType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // ToList hands back a new list, so callers can change it without altering the cached one;
        // the items are still shared.
        return (await GetAllCachedAsync(includes, includeDeleted)).ToList();
    }

    private async Task<List<ProductType>> GetAllCachedAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // Operation name, includes and deleted flag form the key, so each combination caches
        // separately.
        var key = _cache.BuildCacheKey<ProductType>(
            "GetAll",
            includes,
            includeDeleted
        );

        var cached = await _cache.GetOrCreateAsync(
            key,
            ttl: null,
            factory: async _ =>
            {
                // A null hub result is stored as an empty list, so this factory never caches null.
                return await _apiClient.Hub.ProductType_GetAllAsync(includes, includeDeleted).ConfigureAwait(false) ?? [];
            }).ConfigureAwait(false);

        return cached;
    }
}
