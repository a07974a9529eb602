/*
 * Manages the print templates stored on the server. The report types are read once in the
 * constructor. Choosing a type reloads its templates, sorted by name. Create, rename and duplicate
 * first ask for a name; delete first asks for confirmation. Each of these runs through RunAsync,
 * which shows any error and then always reloads the list. Design opens the template in the report
 * designer, and each save made there is written back to the server.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views.Dialogs;
using Bralebex.Core.Entities;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Reporting.Interfaces;
using Bralebex.Reporting.Services;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The print templates (report files) on the server, by report type: create, rename, duplicate,
/// delete and open one in the report designer, which saves back to the server.
/// </summary>
public partial class ReportIndexVM : ObservableObject
{
    private readonly IReportFileService _reportFileService;
    private readonly IReportManager _reportManager;
    private readonly IMessageDialogService _messageDialogService;

    public Window? Window { get; set; }

    public event Action? RequestClose;

    public ObservableCollection<ReportType> ReportTypes { get; } = [];
    public ObservableCollection<ReportFile> Items { get; } = [];

    [ObservableProperty]
    private ReportType? selectedReportType;

    [ObservableProperty]
    private ReportFile? selectedItem;

    public ReportIndexVM(IReportFileService reportFileService, IReportManager reportManager,
        IMessageDialogService messageDialogService, ReportTypeService reportTypeService)
    {
        _reportFileService = reportFileService;
        _reportManager = reportManager;
        _messageDialogService = messageDialogService;

        foreach (var reportType in reportTypeService.GetAll())
            ReportTypes.Add(reportType);
        // Choosing the first type raises the change handler, which loads that type's templates.
        // When there are no types, the value stays null, no change is raised, and the list stays
        // empty until Refresh runs.
        SelectedReportType = ReportTypes.FirstOrDefault();
    }

    partial void OnSelectedReportTypeChanged(ReportType? value) => _ = Refresh();

    [RelayCommand]
    public async Task Refresh()
    {
        try
        {
            // With no type selected, the templates of every type are read.
            var reports = SelectedReportType is null
                ? await _reportFileService.GetAllAsync()
                : await _reportFileService.GetByTypeIdAsync(SelectedReportType.Id);

            Items.Clear();
            foreach (var report in reports.OrderBy(r => r.Name))
                Items.Add(report);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Modelos de Impressão");
        }
    }

    /// <summary>
    /// Returns null when the dialog is cancelled, and each caller then stops without calling the
    /// server.
    /// </summary>
    private string? AskName(string initialName)
    {
        var dialog = ServiceLocator.GetRequiredService<ReportNameDialog>();
        dialog.Owner = Window;
        dialog.InitialName = initialName;
        return dialog.ShowDialog() == true ? dialog.Result : null;
    }

    [RelayCommand]
    public async Task Add()
    {
        // A new template needs a type, so nothing happens while none is selected.
        if (SelectedReportType is null)
            return;

        var name = AskName(string.Empty);
        if (name is null)
            return;

        // The new template starts with empty content and the current local time as its
        // modification time.
        await RunAsync(() => _reportFileService.AddAsync(new ReportFile
        {
            Name = name,
            ReportTypeId = SelectedReportType.Id,
            LastModified = DateTime.Now,
            Content = []
        }));
    }

    [RelayCommand]
    public async Task Rename()
    {
        if (SelectedItem is null)
            return;

        var name = AskName(SelectedItem.Name);
        if (name is null)
            return;

        // The id is read here, so the action passed to RunAsync does not read SelectedItem itself.
        var id = SelectedItem.Id;
        await RunAsync(() => _reportFileService.RenameAsync(id, name));
    }

    [RelayCommand]
    public async Task Duplicate()
    {
        if (SelectedItem is null)
            return;

        // The dialog proposes the current name with a suffix, e.g. "Fatura" becomes "Fatura
        // (cópia)", and the user can change it.
        var name = AskName(SelectedItem.Name + " (cópia)");
        if (name is null)
            return;

        var id = SelectedItem.Id;
        await RunAsync(() => _reportFileService.DuplicateAsync(id, name));
    }

    [RelayCommand]
    public async Task Delete()
    {
        if (SelectedItem is null)
            return;

        // Only a Yes answer goes on to delete; any other answer leaves the template in place.
        if (_messageDialogService.Show($"Pretende eliminar o modelo '{SelectedItem.Name}'?", "Modelos de Impressão",
                MessageDialogButton.YesNo, MessageDialogIcon.Question) != MessageDialogResult.Yes)
            return;

        var report = SelectedItem;
        await RunAsync(() => _reportFileService.DeleteAsync(report));
    }

    /// <summary>
    /// Opens the selected template in the designer with no data; each save in the designer
    /// writes the template back to the server.
    /// </summary>
    [RelayCommand]
    public async Task Design()
    {
        if (SelectedItem is null)
            return;

        try
        {
            // The template is read again by id before it is designed. If it is no longer found,
            // the method returns without a message and without reloading the list.
            var report = await _reportFileService.FindByIdAsync(SelectedItem.Id, true);
            if (report is null)
                return;

            // The designer gets an empty data set. The callback stamps the modification time on
            // each save before sending the update.
            await _reportManager.Design(report, new Dictionary<string, IEnumerable>(), async saved =>
            {
                saved.LastModified = DateTime.Now;
                await _reportFileService.UpdateAsync(saved);
            }, report.IsInternal);
            // Reloads after the designer returns, so the list shows the saved names and times.
            await Refresh();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Modelos de Impressão");
        }
    }

    [RelayCommand]
    public void Close() => RequestClose?.Invoke();

    /// <summary>
    /// Any result of the action is discarded. The list is reloaded whether the action succeeded or
    /// failed, so it shows what the server now holds.
    /// </summary>
    private async Task RunAsync<TResult>(Func<Task<TResult>> action)
    {
        try
        {
            await action();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Modelos de Impressão");
        }

        await Refresh();
    }
}
