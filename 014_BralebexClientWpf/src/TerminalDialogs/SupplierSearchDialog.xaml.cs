using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.TerminalDialogs;

/// <summary>
/// Terminal supplier search; Result holds the chosen supplier once ShowDialog returns true.
/// </summary>
public partial class SupplierSearchDialog : TerminalDialog
{
    public Supplier? Result;

    public SupplierSearchDialog(SupplierFilter? filter = null, bool showHasPendingRequestsFilter = false)
    {
        var viewModel = new SupplierSearchViewModel(filter, showHasPendingRequestsFilter);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
        Closed += (_, _) => viewModel.Dispose();
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, Supplier? result)
    {
        // Result is set before DialogResult, which closes the dialog.
        Result = result;
        DialogResult = hasResult;
    }
}
