/*
 * Keeps one mapping configuration per entity type, keyed by the type's runtime Type, for the
 * import and export services to look up.
 */
using System.Collections.Concurrent;

namespace Bralebex.ImportExport;

public class MappingProvider
{
    private readonly Dictionary<Type, object> _mappings = new();

    public void RegisterMappingConfiguration<T>(MappingConfiguration<T> configuration)
    {
        // Registering the same type twice replaces the earlier configuration.
        _mappings[typeof(T)] = configuration;
    }

    public MappingConfiguration<T> GetMappingConfiguration<T>()
    {
        // Throws KeyNotFoundException when the type has no registration.
        if (_mappings.TryGetValue(typeof(T), out var config) && config is MappingConfiguration<T> typedConfig)
        {
            return typedConfig;
        }
        throw new KeyNotFoundException($"Mapping configuration for type {typeof(T).Name} not found.");
    }

    /// <summary>
    /// Checks only for a key, without resolving it.
    /// </summary>
    public bool HasMappingConfiguration<T>() => _mappings.ContainsKey(typeof(T));
}
