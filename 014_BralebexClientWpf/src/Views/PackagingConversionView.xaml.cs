/*
 * Code-behind for the packaging conversion screen. It builds a document list view model for the CE
 * document type and hands it two static callbacks: one opens an empty detail dialog, and the other
 * opens the dialog for a given document id. The view model is initialised when the control loads.
 */
using System.Windows;
using System.Windows.Controls;
using Bralebex.Client.Wpf.TerminalDialogs;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Views;

/// <summary>
/// Terminal screen "packagingConversion": the packaging conversions (CE documents) of the terminal.
/// </summary>
public partial class PackagingConversionView : UserControl
{
    public PackagingConversionView()
    {
        InitializeComponent();
        DataContext = new DocumentListViewModel(DocumentType.CEId, CreateDocumentAsync, OpenDocumentAsync);
        Loaded += PackagingConversionView_Loaded;
    }

    private async void PackagingConversionView_Loaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is IAsyncInitializable initializable)
        {
            await initializable.EnsureInitializedAsync();
        }
    }

    private static Task CreateDocumentAsync()
    {
        new PackagingConversionDetailDialog().ShowDialog();
        // The dialog call returns its result directly, so no work is left for the returned task.
        return Task.CompletedTask;
    }

    private static Task OpenDocumentAsync(Guid documentId)
    {
        new PackagingConversionDetailDialog(documentId).ShowDialog();
        return Task.CompletedTask;
    }
}
