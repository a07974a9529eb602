/*
 * Rows unwrap a TreeGridElement item: the element is kept in TreeElement and its DataItem becomes
 * the row's Item, so bindings see the data object.
 */
using System.Windows.Controls;

namespace Bralebex.UI.Wpf.Components;

public class TreeDataGridRow : DataGridRow
{
    public TreeGridElement TreeElement { get; set; }

    protected override void OnItemChanged(object oldItem, object newItem)
    {
        if (newItem is TreeGridElement tn)
        {
            TreeElement = tn;
            newItem = tn.DataItem;
            Item = newItem;
        }

        base.OnItemChanged(oldItem, newItem);
    }
}
