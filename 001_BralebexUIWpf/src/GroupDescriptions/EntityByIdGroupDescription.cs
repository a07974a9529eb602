using System.ComponentModel;

using Bralebex.Core.Entities;

namespace Bralebex.UI.Wpf.GroupDescriptions;

/// <summary>
/// Groups items by a related entity: the group name is the entity, and two entities name the same
/// group when their Ids are equal.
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

	public override object? GroupNameFromItem(object item, int level, System.Globalization.CultureInfo culture)
	{
		return _groupSelector((TItem)item);
	}

	public override bool NamesMatch(object? groupName, object? itemName)
	{
		if (groupName is not TGroup groupEntity || itemName is not TGroup itemEntity)
			return object.Equals(groupName, itemName);

		return groupEntity.Id is not null && groupEntity.Id == itemEntity.Id;
	}
}
