/*
 * Wraps one shared static service provider so code can resolve required services, keyed services
 * or new scopes without injection; ServiceProvider must be assigned before any of these methods is
 * called.
 */
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Bralebex.DependencyInjection.Infrastructure
{
    public static class ServiceLocator
    {
        public static IServiceProvider ServiceProvider { get; set; }

        public static T GetRequiredService<T>() where T : class
        {
            return ServiceProvider.GetRequiredService<T>();
        }

        public static T GetRequiredKeyedService<T>(string key) where T : class
        {
            // Resolution throws when nothing is registered for T under this key.
            return ServiceProvider.GetRequiredKeyedService<T>(key);
        }

        public static IServiceScope CreateScope()
        {
            return ServiceProvider.CreateScope();
        }
    }
}
