using System;
using System.Collections.Concurrent;
using Microsoft.EntityFrameworkCore.Metadata;

namespace Bralebex.Persistence.Util;

/// <summary>
/// Navigations of one entity type already found by name (ordinal, case-sensitive).
/// </summary>
internal sealed class NavigationLookup
{
	public ConcurrentDictionary<string, INavigationBase> ByName { get; } = new(StringComparer.Ordinal);
}
