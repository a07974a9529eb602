/*
 * Maps the names written into migration hook markers to hook objects. Keys compare ordinally, so
 * case matters, and each hook is a single instance reused on every lookup. An unknown name throws
 * KeyNotFoundException, which aborts the running migration.
 */
using System.Collections.Generic;
using Bralebex.Persistence.EFCore.Interfaces;
using Bralebex.Persistence.EFCore.MigrationHooks;
using System;

namespace Bralebex.Persistence.EFCore.Registries;

public static class MigrationHookRegistry
{
    private static readonly IReadOnlyDictionary<string, IMigrationHook> _byKey =
       new Dictionary<string, IMigrationHook>(StringComparer.Ordinal)
       {
            { "ConvertEggSizeIdToMappingsHook", new ConvertEggSizeIdToMappingsHook() },
            { "RestoreEggSizeIdFromMappingsHook", new RestoreEggSizeIdFromMappingsHook() },
            { "BackfillEggProducerSitesHook", new BackfillEggProducerSitesHook() }
       };

    public static IMigrationHook FromKey(string key)
        => _byKey.TryGetValue(key, out var hook)
            ? hook
            : throw new KeyNotFoundException($"No migration hook found with key '{key}'.");
}
