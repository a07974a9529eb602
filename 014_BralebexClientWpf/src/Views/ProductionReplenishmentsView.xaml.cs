using System.Windows;
using System.Windows.Controls;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Views;

/// <summary>
/// Terminal screen "productionReplenishments": stock is supplied to the running production.
/// </summary>
public partial class ProductionReplenishmentsView : UserControl
{
    public ProductionReplenishmentsView()
    {
        InitializeComponent();
        DataContext = ServiceLocator.GetRequiredService<ProductionReplenishmentsViewModel>();
        Loaded += ProductionReplenishmentsView_Loaded;
    }

    /// <summary>
    /// The terminal keeps the view once built, so Loaded runs on every return to the screen; the
    /// view model loads its data only the first time.
    /// </summary>
    private async void ProductionReplenishmentsView_Loaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is IAsyncInitializable initializable)
        {
            await initializable.EnsureInitializedAsync();
        }
    }
}
