/*
 * Code-behind for the packing material transport screen. It sets up a transport view model for the
 * packing material product type, with a location filter that keeps only active locations that can
 * supply production components, and initialises it on Loaded.
 */
using System.Windows;
using System.Windows.Controls;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Views;

/// <summary>
/// Terminal screen "packingMaterialTransport": pallets of packing material are sent to a location that supplies production.
/// </summary>
public partial class PackingMaterialTransportView : UserControl
{
    public PackingMaterialTransportView()
    {
        InitializeComponent();
        DataContext = new TransportViewModel(ProductType.PackingMaterialId, new LocationFilter { CanSupplyProductionComponents = true, IsActive = true });
        Loaded += PackingMaterialTransportView_Loaded;
    }

    private async void PackingMaterialTransportView_Loaded(object sender, RoutedEventArgs e)
    {
        // The type check skips the call when the data context does not implement
        // IAsyncInitializable.
        if (DataContext is IAsyncInitializable initializable)
        {
            await initializable.EnsureInitializedAsync();
        }
    }
}
