/*
 * A search dialog over stock levels restricted by an inventory filter. The chosen StockLevel comes
 * back through Result, and DialogResult tells whether one was picked.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.UI.Wpf.Components;
using Microsoft.Extensions.DependencyInjection;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Lógica de interacción para StockLevelSearchWindow.xaml
/// </summary>
public partial class StockLevelSearchWindow : BackofficeWindow
{
	public StockLevel Result;

	public StockLevelSearchWindow(
		InventoryFilter filter)
	{
		InitializeComponent();

		// ActivatorUtilities fills constructor parameters from the service provider and passes the
		// filter as an extra argument, so the view model can take both.
		var viewModel = ActivatorUtilities.CreateInstance<StockLevelSearchVM>(DependencyInjection.Infrastructure.ServiceLocator.ServiceProvider, filter);

		viewModel.Window = this;

		this.DataContext = viewModel;

		viewModel.RequestClose += ViewModel_RequestClose;
	}

	private void ViewModel_RequestClose(bool hasResult, StockLevel result)
	{
		Result = result;

		DialogResult = hasResult;
	}
}
