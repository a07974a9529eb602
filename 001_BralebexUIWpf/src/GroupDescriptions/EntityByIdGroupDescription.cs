using System.ComponentModel;

using Bralebex.Core.Entities;

namespace Bralebex.UI.Wpf.GroupDescriptions;

/// <summary>
/// Holds a selector for the related entity of each item; grouping methods are not overridden.
/// </summary>
public sealed class EntityByIdGroupDescription<TItem, TGroup> : GroupDescription
	where TItem : BaseDbEntity
	where TGroup : BaseDbEntity
{
	private readonly Func<TItem, TGroup?> _groupSelector;

	public EntityByIdGroupDescription(Func<TItem, TGroup?> groupSelector)
	{
		_groupSelector = groupSelector ?? throw new ArgumentNullException(nameof(groupSelector));
	}
}
