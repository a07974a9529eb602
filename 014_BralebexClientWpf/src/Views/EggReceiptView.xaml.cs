using System.Windows;
using System.Windows.Controls;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Views;

/// <summary>
/// Terminal screen "eggsReceipt": a supplier's egg delivery is received into a location.
/// </summary>
public partial class EggReceiptView : UserControl
{
    public EggReceiptView()
    {
        InitializeComponent();
        DataContext = ServiceLocator.GetRequiredService<EggReceiptViewModel>();
        Loaded += EggReceiptView_Loaded;
    }

    /// <summary>
    /// The terminal keeps the view once built, so Loaded runs on every return to the screen; the
    /// view model loads its data only the first time.
    /// </summary>
    private async void EggReceiptView_Loaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is IAsyncInitializable initializable)
        {
            await initializable.EnsureInitializedAsync();
        }
    }
}
