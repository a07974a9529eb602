/*
 * Opens a supplier detail view by passing the optional supplier id to a new SupplierDetailVM,
 * giving the view model this window, binding it as DataContext and closing on RequestClose.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Interaction logic for SupplierDetailWindow.xaml
/// </summary>
public partial class SupplierDetailWindow : BackofficeWindow
{
    private readonly SupplierDetailVM _viewModel;

    public SupplierDetailWindow(Guid? supplierId = null)
    {
        InitializeComponent();

        _viewModel = new SupplierDetailVM(supplierId)
        {
            Window = this
        };
        DataContext = _viewModel;

        _viewModel.RequestClose += Close;
    }
}
