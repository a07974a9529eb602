/*
 * Supplies the list of production run supply statuses through the shared service cache, going to
 * the API hub only when the cache calls the factory. The list is only read, so no events are
 * raised.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services
{
    public class ApiProductionRunSupplyStatusService : IProductionRunSupplyStatusService
    {
        private readonly IApiClient _apiClient;
        private readonly IServiceCache _cache;

        public ApiProductionRunSupplyStatusService(IApiClient apiCLient, IServiceCache cache)
        {
            _apiClient = apiCLient;
            _cache = cache;
        }

        public async Task<List<ProductionRunSupplyStatus>> GetAllAsync(
            string[]? includes = null, bool includeDeleted = false)
        {
            // ToList copies the cached list, so a caller that adds or removes items does not
            // change what later callers get.
            return (await GetAllCachedAsync(includes, includeDeleted)).ToList();
        }
        
        private async Task<List<ProductionRunSupplyStatus>> GetAllCachedAsync(string[]? includes = null, bool includeDeleted = false)
        {
            // Built from the entity type, "GetAll", includes and includeDeleted, so the key
            // differs for each argument combination that BuildCacheKey distinguishes.
            var cacheKey = _cache.BuildCacheKey<ProductionRunSupplyStatus>("GetAll", includes, includeDeleted);
            // The factory turns a null from the hub into an empty list; no token is passed, so the
            // fetch cannot be cancelled by the caller.
            return await _cache.GetOrCreateAsync(
                cacheKey,
                ttl: null,
                factory: async _ => await _apiClient.Hub.ProductionRunSupplyStatus_GetAllAsync(includes, includeDeleted).ConfigureAwait(false) ?? new List<ProductionRunSupplyStatus>(),
                ct: CancellationToken.None).ConfigureAwait(false);
        }
    }
}
