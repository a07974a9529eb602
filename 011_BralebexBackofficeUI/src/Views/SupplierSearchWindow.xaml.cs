/*
 * Modal supplier picker: the optional filter, includes and the showHasProductTypesFilter flag go
 * to SupplierSearchVM. When the view model raises RequestClose, the handler stores its supplier in
 * Result and sets DialogResult.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Interaction logic for SupplierSearchWindow.xaml
/// </summary>
public partial class SupplierSearchWindow : BackofficeWindow
{
    public Supplier Result;

    public SupplierSearchWindow(SupplierFilter? filter = null, string[]? includes = null, Boolean showHasProductTypesFilter = false)
    {
        SupplierSearchVM viewModel = new SupplierSearchVM(filter, includes, showHasProductTypesFilter)
        {
            Window = this
        };

        DataContext = viewModel;

        viewModel.RequestClose += ViewModel_RequestClose;
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, Supplier result)
    {
        Result = result;
        // Setting DialogResult closes a window opened with ShowDialog and becomes ShowDialog's
        // return value, so callers read Result after that returns.
        DialogResult = hasResult;
    }
}
