using System;
using System.Windows;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.TerminalDialogs;

/// <summary>
/// Confirmation dialog for creating a ProductionSupplyBatch.
/// </summary>
public partial class ProductionSupplyBatchConfirmationDialog : TerminalDialog
{
    #region Fields

    private readonly ProductionSupplyBatchConfirmationViewModel _viewModel;

    #endregion
    
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the ProductionSupplyBatchConfirmationDialog.
    /// </summary>
    /// <param name="viewModel">The ProductionSupplyBatchConfirmationViewModel.</param>
    public ProductionSupplyBatchConfirmationDialog(
        ProductionSupplyBatchConfirmationViewModel viewModel)
    {
        // 1. ViewModel
        _viewModel = viewModel;

        // 2. Event Handlers (BEFORE DataContext)
        _viewModel.RequestClose += ViewModel_RequestClose;

        // 3. DataContext
        DataContext = _viewModel;

        // 4. XAML Init
        InitializeComponent();

        // 5. Post-Init (lazy load data on Loaded)
        Loaded += ProductionSupplyBatchConfirmationDialog_Loaded;
    }

    /// <summary>
    /// Handles the Loaded event to initialize the ViewModel data.
    /// </summary>
    private async void ProductionSupplyBatchConfirmationDialog_Loaded(object sender, RoutedEventArgs e)
    {
        // Only a null view model passed to the constructor gets here, and then there is nothing to
        // load.
        if (_viewModel == null)
        {
            return;
        }

        // Runs once the window is loaded, so the dialog appears first and fills in when the data
        // arrives.
        await _viewModel.EnsureInitializedAsync();
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Handles the ViewModel's RequestClose event.
    /// </summary>
    private void ViewModel_RequestClose(bool result)
    {
        // WPF closes the dialog on this assignment, and it throws if the window was not opened
        // with ShowDialog.
        DialogResult = result;
    }
    #endregion
}
