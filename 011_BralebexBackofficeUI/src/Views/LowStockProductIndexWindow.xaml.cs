/*
 * Resolves the low-stock product index view model from the service locator, gives it a reference
 * back to this window and binds it as the data context for the XAML.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;
using System.Windows;
using System.Windows.Threading;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Lógica de interacción para LowStockProductIndexWindow.xaml
/// </summary>
public partial class LowStockProductIndexWindow : BackofficeWindow
{
	public LowStockProductIndexWindow()
	{
		InitializeComponent();

		var viewModel = ServiceLocator.GetRequiredService<LowStockProductIndexVM>();

		viewModel.Window = this;

		DataContext = viewModel;
	}
}
