/*
 * Resolves the stock coverage index view model from the service locator, gives it a reference back
 * to this window and binds it as the data context.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;
using System.Windows;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Lógica de interacción para StockCoverageIndexWindow.xaml
/// </summary>
public partial class StockCoverageIndexWindow : BackofficeWindow
{
	public StockCoverageIndexWindow()
	{
		InitializeComponent();

		var viewModel = ServiceLocator.GetRequiredService<StockCoverageIndexVM>();

		viewModel.Window = this;

		DataContext = viewModel;
	}
}
