using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views;

/// <summary>
/// User detail window for viewing or editing a user.
/// </summary>
public partial class UserDetailWindow : BackofficeWindow
{
    private readonly UserDetailVM _viewModel;

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    /// <param name="userId">The unique identifier of the user to edit (null for new user).</param>
    public UserDetailWindow(Guid? userId = null)
    {
        InitializeComponent();
        // Window is assigned after UserDetailVM's constructor has finished, so the constructor
        // cannot rely on it; a null userId means a new user.
        _viewModel = new UserDetailVM(userId) { Window = this };

        // Set the data context AFTER the view model is fully initialized
        DataContext = _viewModel;

        // Subscribe to close requests from the view model
        _viewModel.RequestClose += Close;
    }
}
