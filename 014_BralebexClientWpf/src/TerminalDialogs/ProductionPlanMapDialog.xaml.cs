/*
 * Shows a stock-map view model in a modal terminal dialog and closes it when the view model raises
 * RequestClose, keeping the item it passed in Result.
 */
using System.Windows;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.TerminalDialogs;

public partial class ProductionStockMapDialog : TerminalDialog
{
    public ProductionStockMapItem? Result { get; set; }

    public ProductionStockMapDialog(ProductionStockMapViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, ProductionStockMapItem? result)
    {
        // Result is set before DialogResult because setting DialogResult closes a dialog opened
        // with ShowDialog, and the caller reads Result after that.
        Result = result;
        DialogResult = hasResult;
    }
}
