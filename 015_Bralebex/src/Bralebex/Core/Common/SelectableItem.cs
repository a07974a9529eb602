using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.Core;

/// <summary>
/// Wraps an item for a list where it can be ticked on and off.
/// </summary>
public partial class SelectableItem<T> : ObservableObject
{
    public SelectableItem(T item, bool isSelected, bool isEnabled)
    {
        Item = item;
        _isSelected = isSelected;
        _isEnabled = isEnabled;
    }

    public T Item { get; }

    [ObservableProperty]
    private bool _isSelected;

    [ObservableProperty]
    private bool _isEnabled;
}
