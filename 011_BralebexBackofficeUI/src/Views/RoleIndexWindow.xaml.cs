using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Window that displays the list of roles.
/// </summary>
public partial class RoleIndexWindow : BackofficeWindow
{

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    public RoleIndexWindow()
    {
        InitializeComponent();
        var vm = ServiceLocator.GetRequiredService<RoleIndexVM>();
        // Assigning Window before DataContext means bindings never see the model without its
        // owning window.
        vm.Window = this;
        DataContext = vm;
    }
}
