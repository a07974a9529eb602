// A plain stand-in for the FastReport package, a report renderer and designer that no registry
// serves; only the members this project calls. It does not render report templates.

using System.Collections;
using System.Reflection;
using FastReport.Utils;

namespace FastReport;

/// <summary>Writes registered data as text lines: a header of property names, then one line per item.</summary>
internal static class DataListing
{
    private const string Separator = " | ";

    public static IEnumerable<string> Lines(IEnumerable data)
    {
        PropertyInfo[]? columns = null;
        foreach (var item in data)
        {
            if (item is null || IsSimple(item.GetType()))
            {
                yield return Format(item);
                continue;
            }

            if (columns is null)
            {
                columns = item.GetType()
                    .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(property => property.CanRead && property.GetIndexParameters().Length == 0)
                    .ToArray();
                yield return string.Join(Separator, columns.Select(column => column.Name));
            }

            yield return string.Join(Separator, columns.Select(column => Format(ValueOf(column, item))));
        }
    }

    private static object? ValueOf(PropertyInfo column, object item)
        => column.DeclaringType!.IsInstanceOfType(item) ? column.GetValue(item) : null;

    private static bool IsSimple(Type type)
        => type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
           || type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(DateOnly)
           || type == typeof(TimeOnly) || type == typeof(TimeSpan) || type == typeof(Guid);

    private static string Format(object? value) => value switch
    {
        null => string.Empty,
        string text => text,
        IFormattable formattable => formattable.ToString(null, Res.Culture),
        IEnumerable items => $"({items.Cast<object?>().Count()})",
        _ => value.ToString() ?? string.Empty,
    };
}
