using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// Detail window for viewing or editing a role.
/// </summary>
public partial class RoleDetailWindow : BackofficeWindow
{
    private readonly RoleDetailVM _viewModel;

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    /// <param name="roleId">The unique identifier of the role to edit (null for new role).</param>
    public RoleDetailWindow(Guid? roleId = null)
    {
        InitializeComponent();
        // The initializer sets Window only after RoleDetailVM's constructor returns, so that
        // constructor cannot use it. A null roleId creates a new role.
        _viewModel = new RoleDetailVM(roleId) { Window = this };

        // Set the data context AFTER the view model is fully initialized
        DataContext = _viewModel;

        // Subscribe to close requests from the view model
        _viewModel.RequestClose += Close;
    }
}
