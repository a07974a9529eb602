/*
 * Shows a document preview view model, created from one document id, in a terminal dialog that
 * holds a reference back to this window. The view model ends the dialog by raising RequestClose
 * with a boolean outcome.
 */
namespace Bralebex.Client.Wpf.TerminalDialogs;

using System;
using Bralebex.UI.Wpf.Components;
using Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Dialog de Validação (Preview) de Documento utilizando a arquitetura MVVM.
/// </summary>
public partial class DocumentRFPreviewDialog : TerminalDialog
{
    private readonly DocumentRFPreviewViewModel _viewModel;
    
    public DocumentRFPreviewDialog(Guid documentId)
    {
        InitializeComponent();
        _viewModel = new DocumentRFPreviewViewModel(documentId) { Window = this };
        DataContext = _viewModel;
        
        _viewModel.RequestClose += ViewModel_RequestClose;
    }

    /// <summary>
    /// When the dialog was opened with ShowDialog, setting DialogResult closes it and becomes the
    /// value that ShowDialog returns.
    /// </summary>
    private void ViewModel_RequestClose(bool result)
    {
        DialogResult = result;
    }
}
