/*
 * Opens a customer detail view by passing the optional customer id to a new CustomerDetailVM. The
 * view model gets this window as a back-reference and becomes the DataContext, and its
 * RequestClose event closes the window.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;
using Notification.Wpf;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Interaction logic for CustomerDetailWindow.xaml
/// </summary>
public partial class CustomerDetailWindow : BackofficeWindow
{
    private readonly CustomerDetailVM _viewModel;

    public CustomerDetailWindow(Guid? customerId = null)
    {
        InitializeComponent();

        _viewModel = new CustomerDetailVM(customerId)
        {
            Window = this
        };
        DataContext = _viewModel;

        _viewModel.RequestClose += Close;
    }
}
