/*
 * Resolves the location index view model from the service locator, gives it a reference back to
 * this window and binds it as the data context.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Lógica de interacción para LocationIndexWindow.xaml
/// </summary>
public partial class LocationIndexWindow : BackofficeWindow
{
	public LocationIndexWindow()
	{
		InitializeComponent();

		var viewModel = ServiceLocator.GetRequiredService<LocationIndexVM>();

		viewModel.Window = this;

		DataContext = viewModel;
	}
}
