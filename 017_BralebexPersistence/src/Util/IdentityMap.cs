using System.Collections.Generic;

namespace Bralebex.Persistence.Util;

/// <summary>
/// The canonical instance of each primary key of one entity hierarchy within one load.
/// </summary>
internal sealed class IdentityMap
{
	public IdentityMap(IEqualityComparer<object?> keyComparer)
	{
		Entities = new Dictionary<object, object>(keyComparer!);
	}

	/// <summary>
	/// primary key -> canonical entity.
	/// </summary>
	public Dictionary<object, object> Entities { get; }
}
