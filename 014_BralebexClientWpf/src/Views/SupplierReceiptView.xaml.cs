/*
 * Code-behind for the supplier receipt screen, with a document list view model for RM documents
 * and two callbacks. Creating a receipt needs an RF document picked in the search dialog and
 * confirmed in its preview. The RM detail dialog then opens with no document id and the RF id as
 * its origin. Opening a receipt shows the detail dialog for the given id.
 */
using System.Windows;
using System.Windows.Controls;
using Bralebex.Client.Wpf.TerminalDialogs;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Views;

/// <summary>
/// Terminal screen "supplierReceipt": the receipts of material (RM); a new one receives the goods of a physical receipt (RF) chosen and checked first.
/// </summary>
public partial class SupplierReceiptView : UserControl
{
    public SupplierReceiptView()
    {
        InitializeComponent();
        DataContext = new DocumentListViewModel(DocumentType.RMId, CreateDocumentAsync, OpenDocumentAsync);
        Loaded += SupplierReceiptView_Loaded;
    }

    private async void SupplierReceiptView_Loaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is IAsyncInitializable initializable)
        {
            await initializable.EnsureInitializedAsync();
        }
    }

    private static Task CreateDocumentAsync()
    {
        var searchDialog = new DocumentRFSearchDialog();
        if (searchDialog.ShowDialog() != true || searchDialog.Result?.Id is not { } originDocumentId)
        {
            return Task.CompletedTask;
        }

        // A preview closed with false or null ends the flow, so no RM detail opens.
        if (new DocumentRFPreviewDialog(originDocumentId).ShowDialog() != true)
        {
            return Task.CompletedTask;
        }

        new DocumentRMDetailDialog(null, originDocumentId).ShowDialog();
        return Task.CompletedTask;
    }

    private static Task OpenDocumentAsync(Guid documentId)
    {
        new DocumentRMDetailDialog(documentId).ShowDialog();
        return Task.CompletedTask;
    }
}
