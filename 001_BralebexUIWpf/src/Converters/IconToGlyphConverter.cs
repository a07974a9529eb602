using System.Globalization;
using System.Windows.Data;
using Bralebex.UI.Attributes;
using Bralebex.UI.Enums;

namespace Bralebex.UI.Wpf.Converters;

/// <summary>
/// One-way: a FontAwesomeIcon gives its icon-font character; null or any other value an empty
/// string.
/// </summary>
public class IconToGlyphConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return value is FontAwesomeIcon icon ? IconAttribute.GetIconUnicode(icon) : string.Empty;
    }

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
