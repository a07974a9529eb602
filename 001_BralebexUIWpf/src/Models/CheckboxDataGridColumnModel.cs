/*
 * Builds a DataGridCheckBoxColumn bound to the property path in Binding, copying header, width,
 * sorting and sort path from the base model.
 */
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows;

namespace Bralebex.UI.Wpf.Models;

public class CheckboxDataGridColumnModel : DataGridColumnModel
{
    public CheckboxDataGridColumnModel() { }

    public required string Binding { get; init; }

    public string StringFormat { get; init; } = string.Empty;

    public override DataGridColumn CreateColumn()
    {
        // StringFormat is carried over to the checkbox binding as configured.
        Binding binding = new Binding(Binding) { StringFormat = StringFormat };

        DataGridCheckBoxColumn column = new DataGridCheckBoxColumn()
        {
            Header = Header,
            Binding = binding,
            Width = ConvertToDataGridLength(Width),
            CanUserSort = IsSortable,
            SortMemberPath = SortMemberPath,
        };

        return column;
    }
}
