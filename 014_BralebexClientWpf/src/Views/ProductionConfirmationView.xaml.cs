/*
 * Code-behind for the production confirmation screen. It creates its own view model and, each time
 * the control loads, awaits its initialisation if the view model implements IAsyncInitializable.
 */
using System.Windows;
using System.Windows.Controls;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Views;

/// <summary>
/// Terminal screen "productionConfirmation": the batches waiting to be confirmed.
/// </summary>
public partial class ProductionConfirmationView : UserControl
{
    public ProductionConfirmationView()
    {
        InitializeComponent();
        DataContext = new ProductionConfirmationViewModel();
        Loaded += ProductionConfirmationView_Loaded;
    }

    /// <summary>
    /// Loaded fires each time the control enters the visual tree, not only the first time.
    /// </summary>
    private async void ProductionConfirmationView_Loaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is IAsyncInitializable initializable)
        {
            await initializable.EnsureInitializedAsync();
        }
    }
}
