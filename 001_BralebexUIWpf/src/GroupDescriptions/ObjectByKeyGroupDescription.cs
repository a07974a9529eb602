/*
 * Groups items by an entity taken from each item, which itself becomes the group name. Two names
 * count as one group when the entity's key matches under the given comparer, rather than when the
 * objects are the same instance.
 */
using System.ComponentModel;

namespace Bralebex.UI.Wpf.GroupDescriptions;

public class ObjectByKeyGroupDescription<TItem, TEntity, TKey>
	: GroupDescription where TEntity : class
{
	private readonly Func<TItem, TEntity?> _entitySelector;
	private readonly Func<TEntity, TKey?> _keySelector;
	private readonly IEqualityComparer<TKey> _keyComparer;

	public ObjectByKeyGroupDescription(
		Func<TItem, TEntity?> entitySelector,
		Func<TEntity, TKey?> keySelector,
		IEqualityComparer<TKey>? keyComparer = null)
	{
		_entitySelector = entitySelector
			?? throw new ArgumentNullException(nameof(entitySelector));
		_keySelector = keySelector
			?? throw new ArgumentNullException(nameof(keySelector));
		_keyComparer = keyComparer ?? EqualityComparer<TKey>.Default;
	}

	public override object? GroupNameFromItem(object item, int level, System.Globalization.CultureInfo culture)
	{
		return _entitySelector((TItem)item);
	}

	public override bool NamesMatch(object? groupName, object? itemName)
	{
		if (groupName is not TEntity groupEntity || itemName is not TEntity itemEntity)
			return object.Equals(groupName, itemName);

		// Under the default comparer, two entities whose keys are both null match here, whereas
		// EntityByIdGroupDescription never matches a null Id.
		return _keyComparer.Equals(_keySelector(groupEntity), _keySelector(itemEntity));
	}
}
