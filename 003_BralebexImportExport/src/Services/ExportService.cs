/*
 * Builds xlsx files in memory from a type's registered mapping configuration. Row 1 holds styled
 * headers and each entity fills one row below. A template is the same sheet with no entities.
 * Filenames come from SheetLabel and carry no extension.
 */
using ClosedXML.Excel;
using Bralebex.ImportExport;

namespace Bralebex.ImportExport.Services;

public class ExportService
{
    private readonly MappingProvider _mappingProvider;

    public ExportService(MappingProvider mappingProvider)
    {
        _mappingProvider = mappingProvider;
    }

    public bool CanExport<T>() => _mappingProvider.HasMappingConfiguration<T>();

    public string GetDefaultExportFilename<T>()
    {
        var config = _mappingProvider.GetMappingConfiguration<T>();
        // The yyyyMMdd stamp uses local time.
        string timestamp = DateTime.Now.ToString("yyyyMMdd");
        return $"{config.SheetLabel}_{timestamp}";
    }

    public string GetDefaultTemplateFilename<T>()
    {
        return $"{_mappingProvider.GetMappingConfiguration<T>().SheetLabel}_modelo";
    }

    /// <summary>
    /// An empty list produces a sheet that holds only the header row.
    /// </summary>
    public async Task<byte[]> ExportTemplateToXlsxAsync<T>() =>
        await ExportToXlsxAsync(new List<T>());

    public async Task<byte[]> ExportAllToXlsxAsync<T>()
    {
        var entities = await _mappingProvider.GetMappingConfiguration<T>().GetAll();
        return await ExportToXlsxAsync(entities);
    }

    protected async Task<byte[]> ExportToXlsxAsync<T>(List<T> entities)
    {
        var mappingConfig = _mappingProvider.GetMappingConfiguration<T>();

        using var workbook = new XLWorkbook();
        var worksheet = workbook.Worksheets.Add(mappingConfig.SheetLabel);

        // Pre-compile expressions for performance
        var compiledSelectors = mappingConfig.Mappings
            .Select(m => m.ExportSelector.Compile())
            .ToList();

        // Headers
        for (int j = 0; j < mappingConfig.Mappings.Count; j++)
        {
            var mapItem = mappingConfig.Mappings[j];
            // ClosedXML cells are 1-based, so mapping j lands in column j+1.
            var cell = worksheet.Cell(1, j + 1);
            cell.Value = mapItem.ColumnHeader;
            cell.Style.Fill.PatternType = XLFillPatternValues.Solid;
            cell.Style.Fill.BackgroundColor = XLColor.FromColor(System.Drawing.Color.FromArgb(184, 204, 228));
            cell.Style.Font.Bold = true;
        }

        // Values
        int currentRow = 2;
        foreach (var entity in entities)
        {
            for (int j = 0; j < mappingConfig.Mappings.Count; j++)
            {
                var mapItem = mappingConfig.Mappings[j];
                var cell = worksheet.Cell(currentRow, j + 1);
                // compiledSelectors is indexed in step with Mappings, so both lists must keep the
                // same order.
                var value = compiledSelectors[j](entity);

                // Int, bool, date and floating values stay typed cells. Any other type is written
                // as its ToString text, and null becomes an empty string.
                cell.Value = value switch
                {
                    int i => i,
                    bool b => b,
                    DateTime d => d,
                    decimal dec => dec,
                    double dbl => dbl,
                    float f => f,
                    _ => value?.ToString() ?? string.Empty
                };

                cell.Style.Alignment.WrapText = false;
            }
            currentRow++;
        }

        // Widths are fitted after all rows are written, so they reflect the data as well as the
        // headers.
        worksheet.Columns().AdjustToContents();

        await using var stream = new MemoryStream();
        // The workbook is saved into the memory stream, and its bytes are returned as the file
        // content.
        workbook.SaveAs(stream);
        return stream.ToArray();
    }
}
