/*
 * Shows the employee list by resolving EmployeeIndexVM from the service locator, handing it this
 * window as a back-reference and binding it as DataContext; no close event is wired here.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Interaction logic for EmployeeIndexWindow.xaml
/// </summary>
public partial class EmployeeIndexWindow : BackofficeWindow
{
    public EmployeeIndexWindow()
    {
        InitializeComponent();

        EmployeeIndexVM viewModel = ServiceLocator.GetRequiredService<EmployeeIndexVM>();
        viewModel.Window = this;
        DataContext = viewModel;
    }
}
