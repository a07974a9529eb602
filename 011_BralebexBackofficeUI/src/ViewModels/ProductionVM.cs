/*
 * Lists the production runs that are not yet finished, with their egg grader and status loaded,
 * sorted by grader name and then start time, and opens a preview window on the selected run's
 * grader. The constructor starts a refresh without awaiting it. Each refresh rebuilds the list
 * from the service, and a failed read shows the error instead.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The production runs still open on the egg graders; a run opens in the production-run preview.
/// </summary>
public partial class ProductionVM : ObservableObject
{
    /// <summary>
    /// The grader is loaded so the list can sort by its name; the status is loaded alongside it.
    /// </summary>
    private static readonly string[] RunIncludes = [nameof(ProductionRun.EggGrader), nameof(ProductionRun.ProductionRunStatus)];

    private readonly IProductionRunService _productionRunService;
    private readonly IMessageDialogService _messageDialogService;

    public Window? Window { get; set; }

    public ObservableCollection<ProductionRun> Items { get; } = [];

    [ObservableProperty]
    private ProductionRun? selectedItem;

    public ProductionVM(IProductionRunService productionRunService, IMessageDialogService messageDialogService)
    {
        _productionRunService = productionRunService;
        _messageDialogService = messageDialogService;
        _ = Refresh();
    }

    [RelayCommand]
    public async Task Refresh()
    {
        try
        {
            // The list is cleared only after this read succeeds, so a failed refresh leaves the
            // previous rows in place.
            var runs = await _productionRunService.GetUnfinishedAsync(RunIncludes);
            Items.Clear();
            // A run with no grader has a null name, which the default string ordering puts before
            // every named grader.
            foreach (var run in runs.OrderBy(r => r.EggGrader?.Name).ThenBy(r => r.StartDateTime))
                Items.Add(run);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Produção");
        }
    }

    /// <summary>
    /// Opens the preview on the selected run's grader, which shows that run.
    /// </summary>
    [RelayCommand]
    public void OpenProductionRuns()
    {
        var viewModel = ServiceLocator.GetRequiredService<ProductionRunPreviewVM>();
        // With no run selected, the preview gets a null grader id.
        viewModel.SelectedEggGraderId = SelectedItem?.EggGraderId;
        // The preview is modeless and owned by this view's window, so it stays above that window
        // while both remain usable.
        var window = new ProductionRunPreviewWindow(viewModel) { Owner = Window };
        window.Show();
    }
}
