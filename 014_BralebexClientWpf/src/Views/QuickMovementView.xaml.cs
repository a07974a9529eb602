using System.Windows;
using System.Windows.Controls;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Views;

/// <summary>
/// Terminal screen "quickMovement": scanned handling units are moved to a preset destination.
/// </summary>
public partial class QuickMovementView : UserControl
{
    public QuickMovementView()
    {
        InitializeComponent();
        DataContext = new QuickMovementViewModel();
        Loaded += QuickMovementView_Loaded;
    }

    /// <summary>
    /// The terminal keeps the view once built, so Loaded runs on every return to the screen; the
    /// view model loads its data only the first time.
    /// </summary>
    private async void QuickMovementView_Loaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is IAsyncInitializable initializable)
        {
            await initializable.EnsureInitializedAsync();
        }
    }
}
