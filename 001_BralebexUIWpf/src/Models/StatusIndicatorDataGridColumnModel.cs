/*
 * Builds a DataGrid template column that draws a filled circle on each row. The fill is bound to a
 * boolean property through BooleanToBrushConverter, which is defined below. CreateColumn copies
 * the base settings and takes its cell template from CreateCellTemplate. That method makes the
 * ellipse IndicatorSize wide and high and hands the two brushes to a new converter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Shapes = System.Windows.Shapes;

namespace Bralebex.UI.Wpf.Models;

public class StatusIndicatorDataGridColumnModel : DataGridColumnModel
{
    public StatusIndicatorDataGridColumnModel() { }

    public required string Binding { get; init; }

    public Brush ConnectedBrush { get; set; } = Brushes.Green;

    public Brush DisconnectedBrush { get; set; } = Brushes.Red;

    public double IndicatorSize { get; set; } = 12;

    public override DataGridColumn CreateColumn()
    {
        DataGridTemplateColumn column = new DataGridTemplateColumn()
        {
            Header = Header,
            Width = ConvertToDataGridLength(Width),
            CanUserSort = IsSortable,
            SortMemberPath = SortMemberPath,
            CellTemplate = CreateCellTemplate(),
        };

        return column;
    }

    private DataTemplate CreateCellTemplate()
    {
        var ellipseFactory = new FrameworkElementFactory(typeof(Shapes.Ellipse));
        ellipseFactory.SetValue(FrameworkElement.WidthProperty, IndicatorSize);
        ellipseFactory.SetValue(FrameworkElement.HeightProperty, IndicatorSize);

        // Each call creates a converter that holds the brushes as set at that moment, so changing
        // ConnectedBrush later affects only columns built afterwards.
        var fillBinding = new Binding(Binding)
        {
            Converter = new BooleanToBrushConverter
            {
                TrueBrush = ConnectedBrush,
                FalseBrush = DisconnectedBrush
            }
        };
        ellipseFactory.SetBinding(Shapes.Ellipse.FillProperty, fillBinding);

        return new DataTemplate
        {
            VisualTree = ellipseFactory
        };
    }
}

public class BooleanToBrushConverter : IValueConverter
{
    public Brush TrueBrush { get; set; } = Brushes.Green;

    public Brush FalseBrush { get; set; } = Brushes.Red;

    public object? Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        // Any non-bool value, including null, gets FalseBrush, so an unset property shows the
        // disconnected colour.
        if (value is bool isConnected)
        {
            return isConnected ? TrueBrush : FalseBrush;
        }

        return FalseBrush;
    }

    /// <summary>
    /// One-way only: converting back throws.
    /// </summary>
    public object? ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
