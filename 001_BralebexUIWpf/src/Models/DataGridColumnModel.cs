using System.Windows;
using System.Windows.Controls;

namespace Bralebex.UI.Wpf.Models;

/// <summary>
/// Describes one DataGrid column; each subclass builds its own kind of column in CreateColumn.
/// </summary>
public abstract class DataGridColumnModel
{
    public string Header { get; set; } = string.Empty;

    /// <summary>
    /// Written as in XAML: "Auto", "*", "2*", "110", "SizeToCells" or "SizeToHeader".
    /// </summary>
    public string Width { get; set; } = "Auto";

    public bool IsSortable { get; set; } = true;

    public string? SortMemberPath { get; set; }

    public abstract DataGridColumn CreateColumn();

    protected static DataGridLength ConvertToDataGridLength(string? width)
    {
        if (string.IsNullOrWhiteSpace(width))
        {
            return DataGridLength.Auto;
        }

        // Parsed with the invariant culture, so "110.5" reads the same on every machine.
        return (DataGridLength)new DataGridLengthConverter().ConvertFromInvariantString(width.Trim())!;
    }

    /// <summary>
    /// Values not listed fall back to Left.
    /// </summary>
    protected static HorizontalAlignment Map(ColumnHorizontalAlignment alignment) => alignment switch
    {
        ColumnHorizontalAlignment.Center => HorizontalAlignment.Center,
        ColumnHorizontalAlignment.Right => HorizontalAlignment.Right,
        ColumnHorizontalAlignment.Stretch => HorizontalAlignment.Stretch,
        _ => HorizontalAlignment.Left
    };

    /// <summary>
    /// Values not listed fall back to Left.
    /// </summary>
    protected static TextAlignment Map(ColumnTextAlignment alignment) => alignment switch
    {
        ColumnTextAlignment.Center => TextAlignment.Center,
        ColumnTextAlignment.Right => TextAlignment.Right,
        ColumnTextAlignment.Justify => TextAlignment.Justify,
        _ => TextAlignment.Left
    };
}
