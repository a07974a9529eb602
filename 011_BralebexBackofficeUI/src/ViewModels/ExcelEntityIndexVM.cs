/*
 * Adds Excel export and import to a paged entity list. Export asks for a target file and writes
 * the workbook that the export service builds for T. Import reads a chosen file through the import
 * service, reports how many records were created and updated, and reloads the list. Errors from
 * either are shown in a dialog.
 */
using System.IO;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.ImportExport.Services;
using Bralebex.UI.Enums;
using Microsoft.Win32;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// A list that also exports its entity to an .xlsx file and imports one, through the mapping
/// configuration registered for the entity.
/// </summary>
public abstract partial class ExcelEntityIndexVM<T> : EntityIndexVM<T> where T : BaseDbEntity, new()
{
    private const string ExcelFilter = "Excel (*.xlsx)|*.xlsx";

    [RelayCommand]
    public async Task Export()
    {
        var exportService = ServiceLocator.GetRequiredService<ExportService>();
        var dialog = new SaveFileDialog { Filter = ExcelFilter, FileName = exportService.GetDefaultExportFilename<T>() };
        // Cancelling the dialog ends the export before any workbook is built.
        if (dialog.ShowDialog(Window) != true)
            return;

        try
        {
            // The whole workbook is built in memory and then written, replacing any file of that
            // name.
            await File.WriteAllBytesAsync(dialog.FileName, await exportService.ExportAllToXlsxAsync<T>());
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Exportar");
        }
    }

    [RelayCommand]
    public async Task Import()
    {
        var dialog = new OpenFileDialog { Filter = ExcelFilter, CheckFileExists = true };
        if (dialog.ShowDialog(Window) != true)
            return;

        try
        {
            // The file stays open only for the import; await using closes it even when the import
            // throws.
            await using var stream = File.OpenRead(dialog.FileName);
            var result = await ServiceLocator.GetRequiredService<ImportService>().ImportFromXlsxAsync<T>(stream);
            _messageDialogService.Show($"Registos criados: {result.CreatedIds.Count}\nRegistos atualizados: {result.UpdatedIds.Count}", "Importar", MessageDialogButton.OK, MessageDialogIcon.Information);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Importar");
        }

        // The list reloads after a failed import as well as after a successful one.
        await Refresh();
    }
}
