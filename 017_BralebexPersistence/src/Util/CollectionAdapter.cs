using System;

namespace Bralebex.Persistence.Util;

/// <summary>
/// Delegates that fill a collection of one runtime type. The optional ones are null where the
/// collection type has no such operation.
/// </summary>
internal sealed class CollectionAdapter
{
	public required Action<object> Clear { get; init; }

	public required Action<object, object?> Add { get; init; }

	public Action<object, int>? EnsureCapacity { get; init; }

	/// <summary>
	/// copies a source list of the same runtime type in one call.
	/// </summary>
	public Action<object, object?>? AddRangeSameRuntime { get; init; }
}
