/*
 * Shows the customer list by resolving CustomerIndexVM from the service locator instead of
 * constructing it, handing it this window and binding it as DataContext; no close event is wired
 * here.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Interaction logic for CustomerIndexWindow.xaml
/// </summary>
public partial class CustomerIndexWindow : BackofficeWindow
{
    public CustomerIndexWindow()
    {
        InitializeComponent();

        CustomerIndexVM viewModel = ServiceLocator.GetRequiredService<CustomerIndexVM>();
        viewModel.Window = this;
        DataContext = viewModel;
    }
}
