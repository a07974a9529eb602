/*
 * Resolves the carrier index view model from the service locator, gives it a reference back to
 * this window and binds it as the data context.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Lógica de interacción para CarrierIndexWindow.xaml
/// </summary>
public partial class CarrierIndexWindow : BackofficeWindow
{
	public CarrierIndexWindow()
	{
		InitializeComponent();

		var viewModel = ServiceLocator.GetRequiredService<CarrierIndexVM>();

		viewModel.Window = this;

		DataContext = viewModel;
	}
}
