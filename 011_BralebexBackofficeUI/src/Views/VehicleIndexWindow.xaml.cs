/*
 * Shows the vehicle list by resolving VehicleIndexVM from the service locator, handing it this
 * window as a back-reference and binding it as DataContext; no close event is wired here.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Interaction logic for VehicleIndexWindow.xaml
/// </summary>
public partial class VehicleIndexWindow : BackofficeWindow
{
    public VehicleIndexWindow()
	{
		InitializeComponent();

        VehicleIndexVM viewModel = ServiceLocator.GetRequiredService<VehicleIndexVM>();
        viewModel.Window = this;
        DataContext = viewModel;
    }
}
