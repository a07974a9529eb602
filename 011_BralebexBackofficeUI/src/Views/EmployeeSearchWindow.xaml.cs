/*
 * Modal employee picker whose view model comes from the service locator rather than being
 * constructed with arguments. RequestClose stores the picked employee in Result and sets
 * DialogResult.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Interaction logic for EmployeeSearchWindow.xaml
/// </summary>
public partial class EmployeeSearchWindow : BackofficeWindow
{
    public Employee Result;

    public EmployeeSearchWindow()
    {
        EmployeeSearchVM viewModel = ServiceLocator.GetRequiredService<EmployeeSearchVM>();
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;

        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, Employee result)
    {
        Result = result;
        // Setting DialogResult closes a window opened with ShowDialog and makes ShowDialog return
        // this value.
        DialogResult = hasResult;
    }
}
