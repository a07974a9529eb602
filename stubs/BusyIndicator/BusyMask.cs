// A small replacement for the BusyIndicator package, which no registry serves; only the members this
// project calls.

using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace BusyIndicator;

/// <summary>
/// Shows its content; while <see cref="IsBusy"/> is true a translucent mask with a running progress
/// bar covers the content and takes its clicks.
/// </summary>
public class BusyMask : ContentControl
{
    public static readonly DependencyProperty IsBusyProperty =
        DependencyProperty.Register(nameof(IsBusy), typeof(bool), typeof(BusyMask), new PropertyMetadata(false));

    static BusyMask()
    {
        TemplateProperty.OverrideMetadata(typeof(BusyMask), new FrameworkPropertyMetadata(CreateTemplate()));
    }

    public bool IsBusy
    {
        get => (bool)GetValue(IsBusyProperty);
        set => SetValue(IsBusyProperty, value);
    }

    private static ControlTemplate CreateTemplate()
    {
        var root = new FrameworkElementFactory(typeof(Grid));

        var presenter = new FrameworkElementFactory(typeof(ContentPresenter));
        root.AppendChild(presenter);

        var mask = new FrameworkElementFactory(typeof(Border));
        mask.SetValue(Border.BackgroundProperty, new SolidColorBrush(Color.FromArgb(0x99, 0xFF, 0xFF, 0xFF)));
        mask.SetBinding(UIElement.VisibilityProperty, new Binding(nameof(IsBusy))
        {
            RelativeSource = RelativeSource.TemplatedParent,
            Converter = new BooleanToVisibilityConverter(),
        });

        var progress = new FrameworkElementFactory(typeof(ProgressBar));
        progress.SetValue(ProgressBar.IsIndeterminateProperty, true);
        progress.SetValue(FrameworkElement.WidthProperty, 200.0);
        progress.SetValue(FrameworkElement.HeightProperty, 16.0);
        progress.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
        progress.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
        mask.AppendChild(progress);

        root.AppendChild(mask);

        var template = new ControlTemplate(typeof(BusyMask)) { VisualTree = root };
        template.Seal();
        return template;
    }
}
