using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata;

namespace Bralebex.Persistence.Util;

/// <summary>
/// What the graph loader reads of an entity type's key, worked out once per type.
/// </summary>
internal sealed class EntityTypeInfo
{
	public EntityTypeInfo(IEntityType entityType)
	{
		RootEntityType = (IEntityType)entityType.GetRootType();
		PrimaryKey = entityType.FindPrimaryKey();

		// only single-property keys are supported; a composite key leaves these null.
		if (PrimaryKey is { Properties.Count: 1 })
		{
			SinglePrimaryKeyProperty = PrimaryKey.Properties[0];

			// a shadow key has no CLR member to read on a detached entity.
			if (!SinglePrimaryKeyProperty.IsShadowProperty())
				SinglePrimaryKeyGetter = SinglePrimaryKeyProperty.GetGetter();
		}
	}

	public IEntityType RootEntityType { get; }

	public IKey? PrimaryKey { get; }

	public IProperty? SinglePrimaryKeyProperty { get; }

	public IClrPropertyGetter? SinglePrimaryKeyGetter { get; }
}
