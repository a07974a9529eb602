// A small replacement for the package EFCoreSecondLevelCacheInterceptor, which no registry serves;
// only the members this project calls. It keeps the registration and the interceptor in place but
// caches nothing: every query goes to the database, the options chain records nothing, and
// ClearAllCachedEntries has no entries to drop.

using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace EFCoreSecondLevelCacheInterceptor;

public enum CacheExpirationMode
{
    Absolute,
}

public class EFCoreSecondLevelCacheOptions
{
    public EFCoreSecondLevelCacheOptions UseMemoryCacheProvider() => this;

    public EFCoreSecondLevelCacheOptions ConfigureLogging(bool enable) => this;

    public EFCoreSecondLevelCacheOptions UseCacheKeyPrefix(string prefix) => this;

    public EFCoreSecondLevelCacheOptions UseDbCallsIfCachingProviderIsDown(TimeSpan nextAvailabilityCheck) => this;

    public EFCoreSecondLevelCacheOptions CacheAllQueries(CacheExpirationMode expirationMode, TimeSpan timeout) => this;
}

public interface IEFCacheServiceProvider
{
    void ClearAllCachedEntries();
}

public class EFNoCacheServiceProvider : IEFCacheServiceProvider
{
    // Nothing is ever cached, so there is nothing to clear.
    public void ClearAllCachedEntries()
    {
    }
}

/// <summary>An EF Core command interceptor that lets every command through unchanged.</summary>
public class SecondLevelCacheInterceptor : DbCommandInterceptor
{
}

public static class EFServiceCollectionExtensions
{
    public static IServiceCollection AddEFSecondLevelCache(this IServiceCollection services, Action<EFCoreSecondLevelCacheOptions> options)
    {
        options(new EFCoreSecondLevelCacheOptions());
        services.TryAddSingleton<IEFCacheServiceProvider, EFNoCacheServiceProvider>();
        services.TryAddSingleton<SecondLevelCacheInterceptor>();
        return services;
    }
}
