using System.Windows;
using System.Windows.Controls;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Views;

/// <summary>
/// Terminal screen "eggEntry": eggs collected in an egg house are entered as pallets.
/// </summary>
public partial class StockEntryView : UserControl
{
    public StockEntryView()
    {
        InitializeComponent();
        DataContext = new StockEntryViewModel();
        Loaded += StockEntryView_Loaded;
    }

    private async void StockEntryView_Loaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is IAsyncInitializable initializable)
        {
            await initializable.EnsureInitializedAsync();
        }
    }
}
