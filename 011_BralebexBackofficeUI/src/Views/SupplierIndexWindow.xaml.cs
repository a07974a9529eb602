/*
 * Shows the supplier list by resolving SupplierIndexVM from the service locator, handing it this
 * window as a back-reference and binding it as DataContext; no close event is wired here.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Interaction logic for SupplierIndexWindow.xaml
/// </summary>
public partial class SupplierIndexWindow : BackofficeWindow
{
    public SupplierIndexWindow()
    {
        InitializeComponent();

        SupplierIndexVM viewModel = ServiceLocator.GetRequiredService<SupplierIndexVM>();
        viewModel.Window = this;
        DataContext = viewModel;
    }
}
