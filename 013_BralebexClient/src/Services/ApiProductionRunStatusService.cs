/*
 * Serves the full list of production run statuses from a shared service cache, calling the API hub
 * only when the cache runs the factory. Nothing is written, so no events are raised.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services
{
    public class ApiProductionRunStatusService : IProductionRunStatusService
    {
        private readonly IApiClient _apiClient;
        private readonly IServiceCache _cache;

        public ApiProductionRunStatusService(IApiClient apiCLient, IServiceCache cache)
        {
            _apiClient = apiCLient;
            _cache = cache;
        }

        public async Task<List<ProductionRunStatus>> GetAllAsync(
            string[]? includes = null, bool includeDeleted = false)
        {
            // ToList hands each caller a fresh list, so changing it does not alter the list held
            // in the cache.
            return (await GetAllCachedAsync(includes, includeDeleted)).ToList();
        }
        
        private async Task<List<ProductionRunStatus>> GetAllCachedAsync(string[]? includes = null, bool includeDeleted = false)
        {
            // The key is built from the entity type, "GetAll" and both arguments, keeping calls
            // with different arguments apart as far as BuildCacheKey tells them apart.
            var cacheKey = _cache.BuildCacheKey<ProductionRunStatus>("GetAll", includes, includeDeleted);
            // A null hub result becomes an empty list, so callers never get null;
            // CancellationToken.None means the fetch cannot be cancelled from here.
            return await _cache.GetOrCreateAsync(
                cacheKey,
                ttl: null,
                factory: async _ => await _apiClient.Hub.ProductionRunStatus_GetAllAsync(includes, includeDeleted).ConfigureAwait(false) ?? new List<ProductionRunStatus>(),
                ct: CancellationToken.None).ConfigureAwait(false);
        }
    }
}
