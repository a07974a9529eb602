/*
 * Builds a driver detail view model from an optional driver id (null when none is passed), binds
 * it as the data context and closes the window on RequestClose.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Lógica de interacción para DriverDetailWindow.xaml
/// </summary>
public partial class DriverDetailWindow : BackofficeWindow
{
	private readonly DriverDetailVM _viewModel;

	public DriverDetailWindow(Guid? driverId = null)
	{
		InitializeComponent();

		_viewModel = new DriverDetailVM(driverId) { Window = this };

		DataContext = _viewModel;

		_viewModel.RequestClose += this.Close;
	}
}
