/*
 * Builds a DataGridTextColumn for a property path, keeping the text on a single line and cutting
 * it with an ellipsis when the column is too narrow. Alignments are added only when set, through
 * the base Map helpers. A non-blank Foreground is a property path on the row item, bound to the
 * text brush, not a colour name.
 */
using Bralebex.UI.Wpf.Enums;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Bralebex.UI.Wpf.Models;

public class TextDataGridColumnModel : DataGridColumnModel
{
    public TextDataGridColumnModel() { }

    public required string Binding { get; init; }

    public string StringFormat { get; init; } = string.Empty;

    public string Foreground { get; init; } = string.Empty;

    public ColumnHorizontalAlignment? HorizontalAlignment { get; init; }

    public ColumnTextAlignment? TextAlignment { get; init; }

    public override DataGridColumn CreateColumn()
    {
        Binding binding = new Binding(Binding) { StringFormat = StringFormat };

        Style style = new Style(typeof(TextBlock));
        style.Setters.Add(new Setter(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis));
        style.Setters.Add(new Setter(TextBlock.TextWrappingProperty, TextWrapping.NoWrap));

        if (HorizontalAlignment.HasValue)
        {
            style.Setters.Add(new Setter(FrameworkElement.HorizontalAlignmentProperty, Map(HorizontalAlignment.Value)));
        }

        if (TextAlignment.HasValue)
        {
            style.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, Map(TextAlignment.Value)));
        }

        if (!string.IsNullOrWhiteSpace(Foreground))
        {
            // This binding resolves against each row's data context, so each row can supply its
            // own brush.
            var fgBinding = new Binding(Foreground);
            style.Setters.Add(new Setter(TextBlock.ForegroundProperty, fgBinding));
        }

        DataGridTextColumn column = new DataGridTextColumn()
        {
            Header = Header,
            Binding = binding,
            Width = ConvertToDataGridLength(Width),
            CanUserSort = IsSortable,
            SortMemberPath = SortMemberPath,
            ElementStyle = style,
        };

        return column;
    }
}
