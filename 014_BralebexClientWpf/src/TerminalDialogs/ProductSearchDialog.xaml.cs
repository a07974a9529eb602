using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.TerminalDialogs;

/// <summary>
/// Terminal product search; Result holds the chosen product once ShowDialog returns true.
/// </summary>
public partial class ProductSearchDialog : TerminalDialog
{
    public Product? Result;

    public ProductSearchDialog(ProductFilter? filter = null, bool showOrderedColumn = false)
    {
        var viewModel = new ProductSearchViewModel(filter, showOrderedColumn);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
        Closed += (_, _) => viewModel.Dispose();
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, Product? result)
    {
        // Result is set before DialogResult, which closes the dialog.
        Result = result;
        DialogResult = hasResult;
    }
}
