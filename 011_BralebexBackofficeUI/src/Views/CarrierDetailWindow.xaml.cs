/*
 * Builds a carrier detail view model from an optional carrier id, binds it as the data context and
 * closes this window when the view model raises RequestClose.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Windows;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Lógica de interacción para CarrierDetailWindow.xaml
/// </summary>
public partial class CarrierDetailWindow : BackofficeWindow
{
	private readonly CarrierDetailVM _viewModel;

	public CarrierDetailWindow(Guid? carrierId = null)		
	{
		InitializeComponent();

		_viewModel = new CarrierDetailVM(carrierId) { Window = this };

		DataContext = _viewModel;

		_viewModel.RequestClose += this.Close;
	}
}
