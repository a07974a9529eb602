using System.Windows;
using System.Windows.Controls;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Views;

/// <summary>
/// Terminal screen "transportReceipt": transported documents are received by barcode or by QR codes.
/// </summary>
public partial class TransportReceiptView : UserControl
{
    public TransportReceiptView()
    {
        InitializeComponent();
        DataContext = new TransportReceiptViewModel();
        Loaded += TransportReceiptView_Loaded;
    }

    /// <summary>
    /// The terminal keeps the view once built, so Loaded runs on every return to the screen; the
    /// view model loads its data only the first time.
    /// </summary>
    private async void TransportReceiptView_Loaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is IAsyncInitializable initializable)
        {
            await initializable.EnsureInitializedAsync();
        }
    }
}
