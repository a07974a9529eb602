/*
 * Serves country lookups from a shared cache that is filled by one hub call for each combination
 * of includes and deleted flag. The public methods read only the cached list and never call the
 * hub directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

/// <summary>
/// Client-side countries service with direct API access.
/// Countries are reference data and are aggressively cached.
/// </summary>
public class ApiCountryService : ICountryService
{
    private readonly IApiClient _apiClient;
    private readonly IServiceCache _cache;

    public ApiCountryService(IApiClient apiClient, IServiceCache cache)
    {
        _apiClient = apiClient;
        _cache = cache;
    }

    public async Task<List<Country>> GetAllAsync(string?[]? includes = null, bool includeDeleted = false)
    {
        // ToList returns a new list, so callers can change it without altering the cached one.
        return (await GetAllCachedAsync(includes, includeDeleted)).ToList();
    }

    public async Task<Country?> FindByIso2Async(string iso2, string?[]? includes = null)
    {
        // Matches with case-sensitive string equality against the non-deleted list and yields null
        // when no Iso2 matches.
        return (await GetAllCachedAsync(includes)).FirstOrDefault(c => c.Iso2 == iso2);
    }

    private async Task<List<Country>> GetAllCachedAsync(string?[]? includes = null, bool includeDeleted = false)
    {
        // The key combines the operation name, the includes and the deleted flag, so each
        // combination is cached on its own.
        var cacheKey = _cache.BuildCacheKey<Country>("GetAll", includes, includeDeleted);
        // A null result from the hub is stored as an empty list, and the factory ignores its
        // token.
        return await _cache.GetOrCreateAsync(
            cacheKey,
            null,
            async ct => await _apiClient.Hub.Country_GetAllAsync(includes, includeDeleted).ConfigureAwait(false) ?? [],
            CancellationToken.None).ConfigureAwait(false);
    }
}
