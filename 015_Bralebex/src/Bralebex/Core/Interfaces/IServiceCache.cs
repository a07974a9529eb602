/*
 * Declares a keyed cache offering get-or-create through an async factory with an optional TTL, key
 * building per scope type, lookup and removal.
 */
namespace Bralebex.Core.Interfaces;

public interface IServiceCache
{
    Task<T> GetOrCreateAsync<T>(string key, TimeSpan? ttl, Func<CancellationToken, Task<T>> factory, CancellationToken ct = default);

    string BuildCacheKey<TScope>(string operation, string[]? includes = null, bool includeDeleted = false);

    bool TryGet<T>(string key, out T value);

    void Remove(string key);
}
