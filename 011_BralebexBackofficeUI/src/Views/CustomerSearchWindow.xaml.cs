/*
 * Modal customer picker: the optional filter and includes go to CustomerSearchVM, and when the
 * view model raises RequestClose the handler stores its customer in Result and sets DialogResult.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Interaction logic for CustomerSearchWindow.xaml
/// </summary>
public partial class CustomerSearchWindow : BackofficeWindow
{
    public Customer Result;

    public CustomerSearchWindow(CustomerFilter? filter = null, string[]? includes = null)
    {
        CustomerSearchVM viewModel = new CustomerSearchVM(filter, includes)
        {
            Window = this
        };

        DataContext = viewModel;

        viewModel.RequestClose += ViewModel_RequestClose;
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, Customer result)
    {
        Result = result;
        // Setting DialogResult closes a window opened with ShowDialog and becomes ShowDialog's
        // return value, so callers read Result after that call returns.
        DialogResult = hasResult;
    }
}
