using System.Windows;
using System.Windows.Controls;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Views;

/// <summary>
/// Terminal screen "internalMovement": lines picked from an origin location are moved to a destination.
/// </summary>
public partial class InternalMovementView : UserControl
{
    public InternalMovementView()
    {
        InitializeComponent();
        DataContext = new InternalMovementViewModel();
        Loaded += InternalMovementView_Loaded;
    }

    /// <summary>
    /// The terminal keeps the view once built, so Loaded runs on every return to the screen; the
    /// view model loads its data only the first time.
    /// </summary>
    private async void InternalMovementView_Loaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is IAsyncInitializable initializable)
        {
            await initializable.EnsureInitializedAsync();
        }
    }
}
