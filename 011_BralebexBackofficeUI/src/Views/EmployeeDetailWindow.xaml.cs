/*
 * Opens an employee detail view. It passes the optional customerId argument to a new
 * EmployeeDetailVM, gives the view model this window, binds it as DataContext and closes the
 * window on the view model's RequestClose event.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;
using Notification.Wpf.Controls;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Interaction logic for EmployeeDetailWindow.xaml
/// </summary>
public partial class EmployeeDetailWindow : BackofficeWindow
{
    private readonly EmployeeDetailVM _viewModel;

    public EmployeeDetailWindow(Guid? customerId = null)
    {
        InitializeComponent();

        _viewModel = new EmployeeDetailVM(customerId)
        {
            Window = this
        };
        DataContext = _viewModel;

        _viewModel.RequestClose += Close;
    }
}
