/*
 * Reads the first worksheet of an xlsx stream into entities using the type's registered mapping
 * configuration. Row 1 supplies the header-to-column map, and required headers are checked before
 * any data is read. Each following row is validated, matched through Find or created new, filled
 * column by column, and collected. The whole list is passed to Save once, so any failure before
 * that point saves nothing.
 */
using System.Linq.Expressions;
using System.Reflection;
using ClosedXML.Excel;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.ImportExport.Services;

public class ImportService
{
    private readonly MappingProvider _mappingProvider;

    public ImportService(MappingProvider mappingProvider)
    {
        _mappingProvider = mappingProvider;
    }

    public virtual async Task<SaveManyResult> ImportFromXlsxAsync<T>(Stream stream)
        where T : BaseEntity, new()
    {
        var mappingConfig = _mappingProvider.GetMappingConfiguration<T>();
        using var workbook = new XLWorkbook(stream);
        // Only the first sheet is read, whatever its name.
        var worksheet = workbook.Worksheets.FirstOrDefault() ?? throw new InvalidOperationException("No worksheet found");

        // Normalize mapping header for case-insensitive comparison
        var headers = worksheet.Row(1).CellsUsed().ToList().Select(c => c.GetString()).ToList();
        // Maps trimmed header text to a column number. Duplicate headers that differ only in case
        // or surrounding spaces make ToDictionary throw.
        var headerDictionary = headers
            .Select((header, index) => new { Header = header.Trim(), Index = index + 1 })
            .ToDictionary(h => h.Header, h => h.Index, StringComparer.OrdinalIgnoreCase);

        // Validation: Check for missing mandatory fields
        foreach (var requiredItem in mappingConfig.GetRequiredMappings())
        {
            // The comparer ignores case, so "codigo" satisfies a required "Codigo".
            if (!headerDictionary.ContainsKey(requiredItem.ColumnHeader))
            {
                throw new InvalidOperationException($"Required column '{requiredItem.ColumnHeader}' not found in Excel file.");
            }
        }

        var itemsToSave = new List<T>();
        int rowIndex = 2;
        // The loop ends at the first row whose mapped cells are all blank; any rows below it are
        // never read.
        while (true)
        {
            var rowData = headerDictionary.ToDictionary(
                kvp => kvp.Key,
                kvp => worksheet.Cell(rowIndex, kvp.Value).GetString(),
                StringComparer.OrdinalIgnoreCase
            );

            // Empty row check
            if (rowData.Values.All(string.IsNullOrWhiteSpace)) break;

            // Mandatory field validation for values
            foreach (var requiredItem in mappingConfig.GetRequiredMappings())
            {
                // A single bad row aborts the whole import with its row number.
                if (!rowData.TryGetValue(requiredItem.ColumnHeader, out var val) || string.IsNullOrWhiteSpace(val))
                {
                    throw new InvalidOperationException($"Required field '{requiredItem.ColumnHeader}' is not filled in row {rowIndex}.");
                }
            }

            // An entity found by Find is updated in place; otherwise a new one is created.
            var entity = await mappingConfig.Find(rowData) ?? new T();

            foreach (var mapItem in mappingConfig.Mappings)
            {
                // A mapping whose column is absent from the file gets only its DefaultValue, if it
                // has one.
                if (!headerDictionary.TryGetValue(mapItem.ColumnHeader, out int colIndex))
                {
                    // If column is missing but has a default value, set it
                    if (mapItem.DefaultValue != null)
                    {
                        SetPropertyDirect(mapItem, entity, mapItem.DefaultValue);
                    }
                    continue;
                }

                string cellValue = worksheet.Cell(rowIndex, colIndex).GetString();
                // A custom PropertySetter takes priority over the reflection-based setter.
                if (mapItem.PropertySetter != null)
                {
                    await mapItem.PropertySetter(entity, cellValue);
                }
                else
                {
                    SetProperty(mapItem, entity, cellValue);
                }
            }
            itemsToSave.Add(entity);
            rowIndex++;
        }

        return await mappingConfig.Save(itemsToSave);
    }

    protected static void SetProperty<T>(MappingItem<T> mapItem, T entity, string cellValue) where T : BaseEntity, new()
    {
        object value = cellValue;
        MemberExpression? memberExpression = mapItem.ExportSelector.Body as MemberExpression;
        if (memberExpression == null && mapItem.ExportSelector.Body is UnaryExpression unary)
        {
            memberExpression = unary.Operand as MemberExpression;
        }

        if (memberExpression?.Member is PropertyInfo prop)
        {
            try
            {
                // String properties receive the raw text, even when blank. Other properties
                // receive null for blank text, or else a Convert.ChangeType conversion to the
                // underlying non-nullable type, using the current culture; for example "42"
                // becomes 42 for an int? property.
                var convertedValue = prop.PropertyType == typeof(string)
                    ? cellValue
                    : string.IsNullOrWhiteSpace(cellValue) ? null : Convert.ChangeType(value, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);

                prop.SetValue(entity, convertedValue);
            }
            catch (Exception ex)
            {
                // A failed conversion, or null assigned to a non-nullable value type, surfaces
                // with the property name and the raw cell text.
                throw new InvalidOperationException($"Error setting property '{prop.Name}' with value '{value}': {ex.Message}");
            }
        }
    }

    protected static void SetPropertyDirect<T>(MappingItem<T> mapItem, T entity, object value) where T : BaseEntity, new()
    {
        MemberExpression? memberExpression = mapItem.ExportSelector.Body as MemberExpression;
        if (memberExpression == null && mapItem.ExportSelector.Body is UnaryExpression unary)
        {
            memberExpression = unary.Operand as MemberExpression;
        }

        if (memberExpression?.Member is PropertyInfo prop)
        {
            try
            {
                // value is already the correct type if passed properly
                if (prop.PropertyType == value.GetType())
                {
                    prop.SetValue(entity, value);
                }
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"Error setting property '{prop.Name}' with value '{value}': {ex.Message}");
            }
        }
    }
}
