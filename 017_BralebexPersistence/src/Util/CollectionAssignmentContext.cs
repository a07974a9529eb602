using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata;

namespace Bralebex.Persistence.Util;

/// <summary>
/// What assigning one collection navigation needs, kept across the parents of a batch: the
/// getter, the accessor (made on first need) and the adapter of the last runtime collection type.
/// </summary>
internal struct CollectionAssignmentContext
{
	public CollectionAssignmentContext(INavigation navigation)
	{
		Getter = navigation.GetGetter();
	}

	public IClrPropertyGetter Getter;

	public IClrCollectionAccessor? Accessor;

	public CollectionAdapter? Adapter;

	public Type? RuntimeType;
}
