using System.Globalization;
using System.Windows.Data;

namespace Bralebex.UI.Wpf.Converters;

/// <summary>
/// One-way: true gives TrueSymbol, false gives FalseSymbol, any other value an empty string.
/// </summary>
public class BoolToSymbolConverter : IValueConverter
{
    public string TrueSymbol { get; set; } = string.Empty;

    public string FalseSymbol { get; set; } = string.Empty;

    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return value switch
        {
            true => TrueSymbol,
            false => FalseSymbol,
            _ => string.Empty
        };
    }

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
