/*
 * Wraps IMemoryCache with a read-through helper, a key builder and plain get and remove calls.
 */
using Bralebex.Core.Interfaces;
using Microsoft.Extensions.Caching.Memory;

namespace Bralebex.Core.Caching;

/// <summary>
/// <see cref="IServiceCache"/> over the shared <see cref="IMemoryCache"/>. Entries without a ttl
/// stay until removed.
/// </summary>
public class MemoryServiceCache : IServiceCache
{
    private readonly IMemoryCache _memoryCache;

    public MemoryServiceCache(IMemoryCache memoryCache)
    {
        _memoryCache = memoryCache;
    }

    public async Task<T> GetOrCreateAsync<T>(string key, TimeSpan? ttl, Func<CancellationToken, Task<T>> factory, CancellationToken ct = default)
    {
        // On a hit the factory is not called. If the factory throws, nothing is cached and the
        // exception reaches the caller.
        if (_memoryCache.TryGetValue(key, out T? cached))
        {
            return cached!;
        }

        var value = await factory(ct).ConfigureAwait(false);

        // The entry is added to the cache when it is disposed at the end of this block, so Value
        // and expiry must be set inside it. A null ttl leaves the entry with no absolute expiry.
        using (var entry = _memoryCache.CreateEntry(key))
        {
            entry.Value = value;
            entry.AbsoluteExpirationRelativeToNow = ttl;
        }

        return value;
    }

    /// <summary>
    /// Example: for a TScope whose FullName is Ns.Carrier, operation "GetAll", includes
    /// ["Address","Lines"] and includeDeleted false, the key is
    /// "Ns.Carrier:GetAll:Address,Lines:False". The order of the includes changes the key, and a
    /// null or empty includes array gives the same key.
    /// </summary>
    public string BuildCacheKey<TScope>(string operation, string[]? includes = null, bool includeDeleted = false)
    {
        var includePart = includes == null ? string.Empty : string.Join(",", includes);
        return $"{typeof(TScope).FullName}:{operation}:{includePart}:{includeDeleted}";
    }

    public bool TryGet<T>(string key, out T value)
    {
        if (_memoryCache.TryGetValue(key, out T? cached))
        {
            value = cached!;
            return true;
        }

        value = default!;
        return false;
    }

    public void Remove(string key)
    {
        _memoryCache.Remove(key);
    }
}
