using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

/// <summary>
/// Document statuses are reference data read through the shared service cache; lookups by code are
/// answered from the cached list.
/// </summary>
public class ApiDocumentStatusService : IDocumentStatusService
{
    private readonly IApiClient _apiClient;
    private readonly IServiceCache _cache;

    public ApiDocumentStatusService(IApiClient apiCLient, IServiceCache cache)
    {
        _apiClient = apiCLient;
        _cache = cache;
    }

    /// <summary>
    /// The match on Code is exact; null when no status has that code.
    /// </summary>
    public async Task<DocumentStatus?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return (await GetAllCachedAsync(includes)).FirstOrDefault(s => s.Code == code);
    }

    public async Task<List<DocumentStatus>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // A copy of the cached list, so callers that change it leave the cache unchanged.
        return (await GetAllCachedAsync(includes, includeDeleted)).ToList();
    }

    private async Task<List<DocumentStatus>> GetAllCachedAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var cacheKey = _cache.BuildCacheKey<DocumentStatus>("GetAll", includes, includeDeleted);
        return await _cache.GetOrCreateAsync(
            cacheKey,
            null,
            async _ => await _apiClient.Hub.DocumentStatus_GetAllAsync(includes, includeDeleted).ConfigureAwait(false) ?? [],
            CancellationToken.None).ConfigureAwait(false);
    }
}
