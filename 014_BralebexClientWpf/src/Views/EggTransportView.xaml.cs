using System.Windows;
using System.Windows.Controls;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Views;

/// <summary>
/// Terminal screen "eggTransport": pallets of raw eggs are sent to a location that receives eggs.
/// </summary>
public partial class EggTransportView : UserControl
{
    public EggTransportView()
    {
        InitializeComponent();
        DataContext = new TransportViewModel(ProductType.RawEggId, new LocationFilter { CanReceiveEggs = true, IsActive = true });
        Loaded += EggTransportView_Loaded;
    }

    private async void EggTransportView_Loaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is IAsyncInitializable initializable)
        {
            await initializable.EnsureInitializedAsync();
        }
    }
}
