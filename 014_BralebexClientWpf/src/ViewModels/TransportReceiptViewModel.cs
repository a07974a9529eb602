/*
 * Offers two commands, each opening a modal dialog, one to read a document barcode and one to read
 * a QR code; the view model holds no state.
 */
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Bralebex.Client.Wpf.Dialogs;

namespace Bralebex.Client.Wpf.ViewModels;

public partial class TransportReceiptViewModel : ObservableObject
{
    public TransportReceiptViewModel()
    {
    }

    [RelayCommand]
    public static async Task ReadBarcode()
    {
        var dialog = new DocumentBarcodeDialog();
        // The dialog's result is not read; the command only waits for the dialog to close.
        dialog.ShowDialog();
        await Task.CompletedTask;
    }

    [RelayCommand]
    public static async Task ReadQR()
    {
        var dialog = new DocumentIntegrationDialog();
        dialog.ShowDialog();
        await Task.CompletedTask;
    }
}
