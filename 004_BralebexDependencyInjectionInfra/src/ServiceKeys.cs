/*
 * Holds the string keys for looking up keyed service registrations.
 */
namespace Bralebex.DependencyInjection.Infrastructure
{
    public static class ServiceKeys
    {
        public const string DB = "DB";
        public const string Api = "Api";
    }
}
