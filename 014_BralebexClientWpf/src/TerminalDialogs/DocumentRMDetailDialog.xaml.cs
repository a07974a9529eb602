/*
 * Hosts a document detail view model in a terminal dialog, created from two optional document ids
 * and holding a reference back to this window. The view model is initialised asynchronously after
 * Loaded, disposed asynchronously after Closed, and closes the dialog through RequestClose.
 */
namespace Bralebex.Client.Wpf.TerminalDialogs;

using System;
using System.Windows;
using Bralebex.UI.Wpf.Components;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.UI.Interfaces;

/// <summary>
/// Dialog de detalhe de Documento utilizando a arquitetura MVVM.
/// </summary>
public partial class DocumentRMDetailDialog : TerminalDialog
{
    private readonly DocumentRMDetailViewModel _viewModel;
    
    public DocumentRMDetailDialog(Guid? documentId = null, Guid? fromDocumentId = null)
    {
        InitializeComponent();
        _viewModel = new DocumentRMDetailViewModel(documentId, fromDocumentId) { Window = this };
        DataContext = _viewModel;
        
        _viewModel.RequestClose += ViewModel_RequestClose;
        Loaded += DocumentRMDetailDialog_Loaded;
        Closed += DocumentRMDetailDialog_Closed;
    }
    
    /// <summary>
    /// Initialisation only starts after the window has loaded, and the window does not wait for it
    /// to finish.
    /// </summary>
    private async void DocumentRMDetailDialog_Loaded(object sender, RoutedEventArgs e)
    {
        if (_viewModel is IAsyncInitializable initializable)
            await initializable.EnsureInitializedAsync();
    }
    
    /// <summary>
    /// Disposal starts once the window has closed, and nothing waits for it to complete.
    /// </summary>
    private async void DocumentRMDetailDialog_Closed(object sender, EventArgs e)
    {
        if (_viewModel is IAsyncDisposable disposable)
            await disposable.DisposeAsync();
    }
    
    /// <summary>
    /// Close is called without setting DialogResult, so a caller of ShowDialog gets no positive
    /// result through this path.
    /// </summary>
    private void ViewModel_RequestClose()
    {
        Close();
    }
}
