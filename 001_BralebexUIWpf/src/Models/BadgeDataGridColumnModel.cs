/*
 * Builds a DataGrid template column that shows each cell's bound value as a rounded, bordered
 * badge. CreateCellTemplate puts a TextBlock inside a Border, and ConfigureForeground and
 * ConfigureBackground then colour them. Foreground and Background may each be a colour string that
 * BadgeTintBrushConverter.TryGetColor accepts, which gives fixed tinted brushes. Any other string
 * is treated as a property path and bound through the same converter, with the tint amount as the
 * parameter. When Background is blank, the background comes from the foreground at tint 0.1, or is
 * transparent if both are blank.
 */
using Bralebex.UI.Wpf.Converters;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Bralebex.UI.Wpf.Models;

public class BadgeDataGridColumnModel : DataGridColumnModel
{
    /// <summary>
    /// One shared converter instance serves every brush binding these columns create.
    /// </summary>
    private static readonly BadgeTintBrushConverter BadgeBrushConverter = new();

    public BadgeDataGridColumnModel() { }

    public required string Binding { get; init; }

    public string StringFormat { get; init; } = string.Empty;

    public string Background { get; init; } = string.Empty;

    public string Foreground { get; init; } = string.Empty;

    public string FontWeight { get; set; } = "SemiBold";

    public CornerRadius CornerRadius { get; set; } = new(4);

    public Thickness Padding { get; set; } = new(12, 3, 12, 3);

    public double MinWidth { get; set; } = 20;


    public override DataGridColumn CreateColumn()
    {
        _ = new Binding(Binding) { StringFormat = StringFormat };

        DataGridTemplateColumn column = new DataGridTemplateColumn()
        {
            Header = Header,
            Width = ConvertToDataGridLength(Width),
            CanUserSort = IsSortable,
            SortMemberPath = SortMemberPath,
            CellTemplate = CreateCellTemplate()
        };

        return column;
    }

    private DataTemplate CreateCellTemplate()
    {
        var borderFactory = new FrameworkElementFactory(typeof(Border));
        borderFactory.SetValue(Border.PaddingProperty, Padding);
        borderFactory.SetValue(Border.CornerRadiusProperty, CornerRadius);
        borderFactory.SetValue(FrameworkElement.MinWidthProperty, MinWidth);
        borderFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
        borderFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
        borderFactory.SetValue(Border.BorderThicknessProperty, new Thickness(1));

        var textBlockFactory = new FrameworkElementFactory(typeof(TextBlock));
        textBlockFactory.SetBinding(TextBlock.TextProperty, new Binding(Binding) { StringFormat = StringFormat });
        textBlockFactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
        textBlockFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
        textBlockFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
        textBlockFactory.SetValue(TextBlock.FontSizeProperty, 12d);

        // Foreground is configured first; ConfigureBackground reads Foreground again only when
        // Background is blank.
        ConfigureForeground(textBlockFactory, borderFactory);
        ConfigureBackground(borderFactory);

        if (!string.IsNullOrWhiteSpace(FontWeight))
        {
            // FontWeightConverter parses the weight name, such as the default SemiBold; a blank
            // value skips the setter and keeps the inherited weight.
            textBlockFactory.SetValue(TextBlock.FontWeightProperty, new FontWeightConverter().ConvertFromString(FontWeight));
        }

        borderFactory.AppendChild(textBlockFactory);

        return new DataTemplate
        {
            VisualTree = borderFactory
        };
    }

    private void ConfigureForeground(FrameworkElementFactory textBlockFactory, FrameworkElementFactory borderFactory)
    {
        // With no foreground, neither the text brush nor the border brush is set here.
        if (string.IsNullOrWhiteSpace(Foreground))
        {
            return;
        }

        if (BadgeTintBrushConverter.TryGetColor(Foreground, out Color foregroundColor))
        {
            // The text uses the colour at full tint and the border uses the same colour at tint
            // amount 0.38.
            SolidColorBrush foregroundBrush = BadgeTintBrushConverter.CreateTintBrush(foregroundColor, tintAmount: 1);
            SolidColorBrush borderBrush = BadgeTintBrushConverter.CreateTintBrush(foregroundColor, tintAmount: 0.38);
            textBlockFactory.SetValue(TextBlock.ForegroundProperty, foregroundBrush);
            borderFactory.SetValue(Border.BorderBrushProperty, borderBrush);
            return;
        }

        // A string that is not a colour is taken as a binding path on the row item, so the
        // converter applies the tint separately for each row.
        textBlockFactory.SetBinding(TextBlock.ForegroundProperty, CreateBrushBinding(Foreground, tintAmount: 1));
        borderFactory.SetBinding(Border.BorderBrushProperty, CreateBrushBinding(Foreground, tintAmount: 0.38));
    }

    private void ConfigureBackground(FrameworkElementFactory borderFactory)
    {
        if (!string.IsNullOrWhiteSpace(Background))
        {
            if (BadgeTintBrushConverter.TryGetColor(Background, out Color backgroundColor))
            {
                borderFactory.SetValue(Border.BackgroundProperty, BadgeTintBrushConverter.CreateTintBrush(backgroundColor, tintAmount: 1));
            }
            else
            {
                borderFactory.SetBinding(Border.BackgroundProperty, CreateBrushBinding(Background, tintAmount: 1));
            }

            return;
        }

        // With neither brush given, the badge background is transparent.
        if (string.IsNullOrWhiteSpace(Foreground))
        {
            borderFactory.SetValue(Border.BackgroundProperty, Brushes.Transparent);
            return;
        }

        // Without an explicit background, the fill is the foreground colour at tint 0.1. It is
        // fixed or bound per row, the same way the foreground was resolved.
        if (BadgeTintBrushConverter.TryGetColor(Foreground, out Color foregroundColor))
        {
            borderFactory.SetValue(Border.BackgroundProperty, BadgeTintBrushConverter.CreateTintBrush(foregroundColor, tintAmount: 0.1));
        }
        else
        {
            borderFactory.SetBinding(Border.BackgroundProperty, CreateBrushBinding(Foreground, tintAmount: 0.1));
        }
    }

    /// <summary>
    /// The tint is passed as an invariant-culture string, so 0.38 stays "0.38" and never becomes
    /// "0,38" under a comma-decimal culture. A failed path or a null value falls back to a
    /// transparent brush.
    /// </summary>
    private static Binding CreateBrushBinding(string path, double tintAmount)
    {
        return new Binding(path)
        {
            Converter = BadgeBrushConverter,
            ConverterParameter = tintAmount.ToString(System.Globalization.CultureInfo.InvariantCulture),
            FallbackValue = Brushes.Transparent,
            TargetNullValue = Brushes.Transparent
        };
    }
}
