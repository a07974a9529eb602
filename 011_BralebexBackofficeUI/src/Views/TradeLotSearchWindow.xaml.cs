/*
 * A search dialog for trade lots. The selected TradeLot comes back through Result, and
 * DialogResult tells whether one was picked.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;
using System.Windows.Controls;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Lógica de interacción para TradeLotSearchWindow.xaml
/// </summary>
public partial class TradeLotSearchWindow : BackofficeWindow
{
	public TradeLot Result;

	public TradeLotSearchWindow()
	{
		// The view model is created and set as DataContext before InitializeComponent runs, so
		// bindings already find their source when the XAML loads.
		var viewModel = new TradeLotSearchVM() { Window = this };

		DataContext = viewModel;

		viewModel.RequestClose += ViewModel_RequestClose;

		InitializeComponent();
	}

	private void ViewModel_RequestClose(bool hasResult, TradeLot result)
	{
		Result = result;

		DialogResult = hasResult;
	}
}
