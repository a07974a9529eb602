using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Bralebex.UI.Wpf.Converters;

/// <summary>
/// Turns a colour (a name or "#hex" string, a Color or a SolidColorBrush) into a brush mixed with
/// white: the ConverterParameter is the share of the colour, 1 for the colour itself, 0.1 for a pale
/// tint. A value that is no colour gives a transparent brush.
/// </summary>
public class BadgeTintBrushConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        Color color;
        switch (value)
        {
            case Color c:
                color = c;
                break;
            case SolidColorBrush brush:
                color = brush.Color;
                break;
            case string text when TryGetColor(text, out var parsed):
                color = parsed;
                break;
            default:
                return Brushes.Transparent;
        }

        var tintAmount = 1d;
        if (parameter is double d)
        {
            tintAmount = d;
        }
        else if (parameter is string s &&
                 double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var parsedAmount))
        {
            tintAmount = parsedAmount;
        }

        return CreateTintBrush(color, tintAmount);
    }

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Reads a colour name ("White") or a hex value ("#RRGGBB", "#AARRGGBB"); anything else, such
    /// as a binding path, returns false.
    /// </summary>
    public static bool TryGetColor(string? text, out Color color)
    {
        color = default;
        if (string.IsNullOrWhiteSpace(text))
        {
            return false;
        }

        try
        {
            if (ColorConverter.ConvertFromString(text.Trim()) is Color parsed)
            {
                color = parsed;
                return true;
            }
        }
        catch (FormatException)
        {
        }

        return false;
    }

    /// <summary>
    /// Each channel moves from white towards the colour by tintAmount (clamped to 0..1); the
    /// brush is frozen.
    /// </summary>
    public static SolidColorBrush CreateTintBrush(Color color, double tintAmount)
    {
        var amount = Math.Clamp(tintAmount, 0d, 1d);

        static byte Mix(byte channel, double share) => (byte)Math.Round(255 - (255 - channel) * share);

        var brush = new SolidColorBrush(Color.FromArgb(color.A, Mix(color.R, amount), Mix(color.G, amount), Mix(color.B, amount)));
        brush.Freeze();
        return brush;
    }
}
