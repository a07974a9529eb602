/*
 * Code-behind for the shipping screen, with a document list view model for EX documents and two
 * callbacks. Creating a shipping walks three dialogs in order: customer search, order search for
 * that customer, and order preview. It stops at the first one not confirmed, and only then opens
 * the EX detail dialog with no document id and the chosen order as origin.
 */
using System.Windows;
using System.Windows.Controls;
using Bralebex.Client.Wpf.TerminalDialogs;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Views;

/// <summary>
/// Terminal screen "shipping": the shippings of finished product (EX); a new one ships a customer order (EC) chosen by customer and checked first.
/// </summary>
public partial class ShippingView : UserControl
{
    public ShippingView()
    {
        InitializeComponent();
        DataContext = new DocumentListViewModel(DocumentType.EXId, CreateDocumentAsync, OpenDocumentAsync);
        Loaded += ShippingView_Loaded;
    }

    private async void ShippingView_Loaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is IAsyncInitializable initializable)
        {
            await initializable.EnsureInitializedAsync();
        }
    }

    private static Task CreateDocumentAsync()
    {
        var customerDialog = new CustomerSearchDialog(null, null, true);
        if (customerDialog.ShowDialog() != true || customerDialog.Result == null)
        {
            return Task.CompletedTask;
        }

        var orderDialog = new DocumentECSearchDialog(customerDialog.Result);
        // The pattern fails both when the dialog has no result and when the result has no Id, so a
        // null id never reaches the preview.
        if (orderDialog.ShowDialog() != true || orderDialog.Result?.Id is not { } originDocumentId)
        {
            return Task.CompletedTask;
        }

        if (new DocumentECPreviewDialog(originDocumentId).ShowDialog() != true)
        {
            return Task.CompletedTask;
        }

        new DocumentEXDetailDialog(null, originDocumentId).ShowDialog();
        return Task.CompletedTask;
    }

    private static Task OpenDocumentAsync(Guid documentId)
    {
        new DocumentEXDetailDialog(documentId).ShowDialog();
        return Task.CompletedTask;
    }
}
