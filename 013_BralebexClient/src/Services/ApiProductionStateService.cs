/*
 * Returns all production states through the shared service cache, asking the API hub only when the
 * cache invokes the factory. It is read-only, so no events are raised.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services
{
    public class ApiProductionStateService : IProductionStateService
    {
        private readonly IApiClient _apiClient;
        private readonly IServiceCache _cache;

        public ApiProductionStateService(IApiClient apiCLient, IServiceCache cache)
        {
            _apiClient = apiCLient;
            _cache = cache;
        }

        public async Task<List<ProductionState>> GetAllAsync(
            string[]? includes = null, bool includeDeleted = false)
        {
            // ToList makes a new list per call, so edits by one caller never reach the cached copy
            // or other callers.
            return (await GetAllCachedAsync(includes, includeDeleted)).ToList();
        }
        
        private async Task<List<ProductionState>> GetAllCachedAsync(string[]? includes = null, bool includeDeleted = false)
        {
            // Combines the entity type, "GetAll", includes and includeDeleted into the key, so
            // separate argument sets map to separate entries as far as BuildCacheKey tells them
            // apart.
            var cacheKey = _cache.BuildCacheKey<ProductionState>("GetAll", includes, includeDeleted);
            // A null reply from the hub is replaced with an empty list; with
            // CancellationToken.None the caller cannot cancel the fetch.
            return await _cache.GetOrCreateAsync(
                cacheKey,
                ttl: null,
                factory: async _ => await _apiClient.Hub.ProductionState_GetAllAsync(includes, includeDeleted).ConfigureAwait(false) ?? new List<ProductionState>(),
                ct: CancellationToken.None).ConfigureAwait(false);
        }
    }
}
