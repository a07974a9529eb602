using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.UI.Wpf.Components;

/// <summary>
/// One node of a TreeDataGrid: the data item, its child nodes and whether they are shown. Once the
/// node belongs to a TreeGridModel, expanding or collapsing it adds or removes its descendants in
/// the model's FlatModel.
/// </summary>
public partial class TreeGridElement : ObservableObject
{
    public object? DataItem { get; set; }

    public ObservableCollection<TreeGridElement> Children { get; } = [];

    public TreeGridElement? Parent { get; internal set; }

    /// <summary>
    /// 0 for a root, 1 for its children, and so on.
    /// </summary>
    public int Level => Parent is null ? 0 : Parent.Level + 1;

    public bool HasChildren => Children.Count > 0;

    internal TreeGridModel? Model { get; set; }

    [ObservableProperty]
    public partial bool IsExpanded { get; set; }

    partial void OnIsExpandedChanged(bool value)
    {
        Model?.OnExpandedChanged(this);
    }
}
