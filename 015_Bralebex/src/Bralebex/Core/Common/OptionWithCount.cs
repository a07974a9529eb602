using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.Core;

/// <summary>
/// An option of a selector with its label and a count shown next to it. A null item stands for
/// "all".
/// </summary>
public partial class OptionWithCount<T> : ObservableObject
{
    public OptionWithCount(T? item, string label, decimal count = 0m)
    {
        Item = item;
        Label = label;
        _count = count;
    }

    public T? Item { get; }

    public string Label { get; }

    [ObservableProperty]
    private decimal _count;
}
