using System.Windows;
using System.Windows.Controls;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Views;

/// <summary>
/// Terminal screen "productionByproducts": byproducts of the production batches are entered and confirmed.
/// </summary>
public partial class ProductionByproductsView : UserControl
{
    public ProductionByproductsView()
    {
        InitializeComponent();
        DataContext = ServiceLocator.GetRequiredService<ProductionByproductsViewModel>();
        Loaded += ProductionByproductsView_Loaded;
    }

    /// <summary>
    /// The terminal keeps the view once built, so Loaded runs on every return to the screen; the
    /// view model loads its data only the first time.
    /// </summary>
    private async void ProductionByproductsView_Loaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is IAsyncInitializable initializable)
        {
            await initializable.EnsureInitializedAsync();
        }
    }
}
