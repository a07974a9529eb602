using System.Collections.Generic;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace Bralebex.Persistence.Util;

/// <summary>
/// An EF ValueComparer seen as an equality comparer of boxed values, so identity maps and key
/// sets compare keys the way EF does.
/// </summary>
internal sealed class ValueComparerAdapter : IEqualityComparer<object?>
{
	private readonly ValueComparer _comparer;

	public ValueComparerAdapter(ValueComparer comparer)
	{
		_comparer = comparer;
	}

	public new bool Equals(object? x, object? y) => _comparer.Equals(x, y);

	public int GetHashCode(object? obj) => obj is null ? 0 : _comparer.GetHashCode(obj);
}
