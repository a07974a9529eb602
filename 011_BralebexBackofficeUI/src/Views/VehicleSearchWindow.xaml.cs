/*
 * Modal vehicle picker whose view model comes from the service locator and receives this window as
 * a back-reference. Its RequestClose event stores the picked vehicle in Result and sets
 * DialogResult.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Interaction logic for VehicleSearchWindow.xaml
/// </summary>
public partial class VehicleSearchWindow : BackofficeWindow
{
	public Vehicle Result;

	public VehicleSearchWindow()
	{
        VehicleSearchVM viewModel = ServiceLocator.GetRequiredService<VehicleSearchVM>();
        viewModel.Window = this;
		DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;

        InitializeComponent();
	}

    private void ViewModel_RequestClose(bool hasResult, Vehicle result)
    {
        Result = result;
        // Setting DialogResult closes a window opened with ShowDialog and makes ShowDialog return
        // this value.
        DialogResult = hasResult;
    }
}
