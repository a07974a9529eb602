/*
 * A dialog that edits a customer address through its view model. It hands the outcome back to the
 * caller through Result and DialogResult.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;
using System.Windows;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Lógica de interacción para CustomerShippingAddressDetailDialog.xaml
/// </summary>
public partial class CustomerShippingAddressDetailDialog : BackofficeWindow
{
	private readonly CustomerShippingAddressDetailVM _viewModel;
	public CustomerAddress Result;

	public CustomerShippingAddressDetailDialog(
		CustomerAddress customerShippingAddress = null)
	{
		InitializeComponent();

		_viewModel = new CustomerShippingAddressDetailVM(customerShippingAddress) { Window = this };

		DataContext = _viewModel;

		_viewModel.RequestClose += ViewModel_RequestClose;
	}

	private void ViewModel_RequestClose(bool hasResult, CustomerAddress result)
	{
		// Result is stored before DialogResult because setting DialogResult on a window shown with
		// ShowDialog closes it, and the caller then reads Result.
		Result = result;

		DialogResult = hasResult;
	}
}
