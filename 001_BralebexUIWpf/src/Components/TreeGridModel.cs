using System.Collections.ObjectModel;

namespace Bralebex.UI.Wpf.Components;

/// <summary>
/// The root nodes of a tree, and FlatModel: the nodes that are shown, in display order (each node
/// followed by the descendants of its expanded branches).
/// </summary>
public class TreeGridModel : ObservableCollection<TreeGridElement>
{
    public ObservableCollection<TreeGridElement> FlatModel { get; } = [];

    protected override void InsertItem(int index, TreeGridElement item)
    {
        Attach(item, null);
        base.InsertItem(index, item);

        // The flat position is after every shown node of the roots before this one.
        var flatIndex = index < Count - 1 ? FlatModel.IndexOf(this[index + 1]) : FlatModel.Count;
        InsertShown(item, flatIndex);
    }

    protected override void RemoveItem(int index)
    {
        var item = this[index];
        RemoveShown(item);
        Detach(item);
        base.RemoveItem(index);
    }

    protected override void SetItem(int index, TreeGridElement item)
    {
        RemoveItem(index);
        InsertItem(index, item);
    }

    protected override void ClearItems()
    {
        foreach (var item in this)
        {
            Detach(item);
        }

        FlatModel.Clear();
        base.ClearItems();
    }

    internal void OnExpandedChanged(TreeGridElement element)
    {
        var index = FlatModel.IndexOf(element);
        // A node that is not shown only keeps its state for when its parent opens.
        if (index < 0)
        {
            return;
        }

        if (element.IsExpanded)
        {
            var next = index + 1;
            foreach (var child in element.Children)
            {
                next = InsertShown(child, next);
            }
        }
        else
        {
            foreach (var child in element.Children)
            {
                RemoveShown(child);
            }
        }
    }

    /// <summary>
    /// Inserts the node and its shown descendants at index and returns the index after them.
    /// </summary>
    private int InsertShown(TreeGridElement element, int index)
    {
        FlatModel.Insert(index++, element);
        if (element.IsExpanded)
        {
            foreach (var child in element.Children)
            {
                index = InsertShown(child, index);
            }
        }

        return index;
    }

    private void RemoveShown(TreeGridElement element)
    {
        if (element.IsExpanded)
        {
            foreach (var child in element.Children)
            {
                RemoveShown(child);
            }
        }

        FlatModel.Remove(element);
    }

    private void Attach(TreeGridElement element, TreeGridElement? parent)
    {
        element.Parent = parent;
        element.Model = this;
        foreach (var child in element.Children)
        {
            Attach(child, element);
        }
    }

    private static void Detach(TreeGridElement element)
    {
        element.Model = null;
        foreach (var child in element.Children)
        {
            Detach(child);
        }
    }
}
