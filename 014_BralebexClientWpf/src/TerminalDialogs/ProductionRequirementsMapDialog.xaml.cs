/*
 * Wraps an injected requirements-overview view model in a modal terminal dialog. Once the dialog
 * has loaded, the view model runs its async initialization. When the view model raises
 * RequestClose, the dialog stores the returned Document and closes with the given result.
 */
using System.Windows;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.TerminalDialogs;

public partial class ProductionRequirementsOverviewDialog : TerminalDialog
{
    private readonly ProductionRequirementsOverviewViewModel _viewModel;

    public Document Result { get; set; } = null!;

    public ProductionRequirementsOverviewDialog(ProductionRequirementsOverviewViewModel viewModel)
    {
        InitializeComponent();
        _viewModel = viewModel;
        DataContext = _viewModel;
        _viewModel.RequestClose += ViewModel_RequestClose;
        // Initialization is deferred to Loaded, so the dialog can appear before the async work
        // completes.
        Loaded += ProductionPlanMapDialog_Loaded;
    }

    private async void ProductionPlanMapDialog_Loaded(object sender, RoutedEventArgs e) =>
        await _viewModel.EnsureInitializedAsync();

    /// <summary>
    /// Result is assigned first because setting DialogResult closes the dialog and hands control
    /// back to the caller.
    /// </summary>
    private void ViewModel_RequestClose(bool hasResult, Document result)
    {
        Result = result;
        DialogResult = hasResult;
    }
}
