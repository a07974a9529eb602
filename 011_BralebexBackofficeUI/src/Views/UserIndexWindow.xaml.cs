using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Window that displays the list of users.
/// </summary>
public partial class UserIndexWindow : BackofficeWindow
{

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    public UserIndexWindow()
    {
        InitializeComponent();
        // Resolved from the service container, so the model's lifetime follows its registration,
        // not this window.
        var vm = ServiceLocator.GetRequiredService<UserIndexVM>();
        vm.Window = this;
        DataContext = vm;
    }
}
