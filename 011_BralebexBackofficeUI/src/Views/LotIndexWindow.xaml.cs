/*
 * Resolves the lot index view model from the service locator, links it back to this window and
 * makes it the binding source.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Lógica de interacción para LotIndexWindow.xaml
/// </summary>
public partial class LotIndexWindow : BackofficeWindow
{
	public LotIndexWindow()
	{
		InitializeComponent();

		var viewModel = ServiceLocator.GetRequiredService<LotIndexVM>();

		viewModel.Window = this;

		DataContext = viewModel;
	}
}
