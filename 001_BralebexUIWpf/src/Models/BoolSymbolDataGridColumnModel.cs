/*
 * Builds a DataGrid text column that shows a boolean property as an icon glyph.
 * BoolToSymbolConverter maps the bound value to TrueSymbol or FalseSymbol, which default to the
 * check and xmark icon codes. The glyphs render in the FA6Light font family, looked up in the
 * library's Generic.xaml resource dictionary. Optional alignments are applied through a TextBlock
 * element style.
 */
using Bralebex.UI.Attributes;
using Bralebex.UI.Enums;
using Bralebex.UI.Wpf.Converters;
using Bralebex.UI.Wpf.Enums;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Bralebex.UI.Wpf.Models;

public class BoolSymbolDataGridColumnModel : DataGridColumnModel {
    public BoolSymbolDataGridColumnModel() { }

    public required string Binding { get; init; }
    public string StringFormat { get; init; } = string.Empty;
    public string TrueSymbol { get; set; } = IconAttribute.GetIconUnicode(FontAwesomeIcon.Check);
    public string FalseSymbol { get; set; } = IconAttribute.GetIconUnicode(FontAwesomeIcon.Xmark);
    public ColumnHorizontalAlignment? HorizontalAlignment { get; init; }
    public ColumnTextAlignment? TextAlignment { get; init; }


    public override DataGridColumn CreateColumn() {
        var converter = new BoolToSymbolConverter() {
            TrueSymbol = TrueSymbol,
            FalseSymbol = FalseSymbol
        };

        Binding binding = new Binding(Binding) { StringFormat = StringFormat, Converter = converter };

        // The dictionary is loaded from the pack URI each time a column is created.
        ResourceDictionary fa6Light = new ResourceDictionary { Source = new Uri("pack://application:,,,/Bralebex.UI.Wpf;component/Themes/Generic.xaml") };

        DataGridTextColumn column = new DataGridTextColumn {
            Header = Header,
            Binding = binding,
            Width = ConvertToDataGridLength(Width),
            CanUserSort = IsSortable,
            FontFamily = (FontFamily)fa6Light["FA6Light"],
            SortMemberPath = SortMemberPath,
        };

        // The style is assigned even when it has no setters, replacing the column's default
        // element style.
        Style style = new Style(typeof(TextBlock));
        if (HorizontalAlignment.HasValue) {
            style.Setters.Add(new Setter(FrameworkElement.HorizontalAlignmentProperty, Map(HorizontalAlignment.Value)));
        }
        if (TextAlignment.HasValue) {
            style.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, Map(TextAlignment.Value)));
        }
        column.ElementStyle = style;
        return column;
    }
}
