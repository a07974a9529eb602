/*
 * Builds a DataGridComboBoxColumn from required settings: the list of items, the member displayed
 * for each item, and two binding paths into the row item. SelectedItemBinding ties one row
 * property to a whole item. SelectedValueBinding ties another row property to the value at the
 * item's SelectedValuePath. Both bindings are set on the same column.
 */
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows;
using System.Collections;

namespace Bralebex.UI.Wpf.Models;

public class ComboBoxDataGridColumnModel : DataGridColumnModel
{
    public ComboBoxDataGridColumnModel() { }

    public required IEnumerable ItemsSource { get; set; }

    public required string DisplayMemberPath { get; set; }

    public required string SelectedItemBinding { get; set; }

    public required string SelectedValuePath { get; set; }

    public required string SelectedValueBinding { get; set; }

    public override DataGridColumn CreateColumn()
    {
        var column = new DataGridComboBoxColumn
        {
            Header = Header,
            ItemsSource = ItemsSource,
            DisplayMemberPath = DisplayMemberPath,
            SelectedItemBinding = new Binding(SelectedItemBinding),

            SelectedValuePath = SelectedValuePath,
            SelectedValueBinding = new Binding(SelectedValueBinding),

            Width = ConvertToDataGridLength(Width),
            CanUserSort = IsSortable,
            SortMemberPath = SortMemberPath,
        };

        return column;
    }
}
