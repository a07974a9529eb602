namespace Bralebex.Client.Wpf.TerminalDialogs;

using System.Collections.Generic;
using Bralebex.Core.Entities;
using Bralebex.Core.Models;
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.UI.Wpf.Components;

/// <summary>
/// Dialog de detalhe de Linha de Documento utilizando a arquitetura MVVM.
/// </summary>
public partial class DocumentLineDetailDialog : TerminalDialog
{
    public DocumentLine? Result;
    private readonly DocumentLineDetailViewModel _viewModel;
    
    public DocumentLineDetailDialog(bool isViewMode, DocumentModel documentModel, DocumentLine? documentLine, List<HandlingUnit> handlingUnits)
    {
        InitializeComponent();
        _viewModel = new DocumentLineDetailViewModel(isViewMode, documentModel, documentLine, handlingUnits);
        DataContext = _viewModel;
        
        // Handlers must be also attached at the end if the ViewModel logic depends on `DialogResult` value
        _viewModel.RequestClose += ViewModel_RequestClose;
    }

    /// <summary>
    /// Result is assigned before DialogResult because setting DialogResult closes the modal dialog.
    /// Callers read Result after ShowDialog returns. This works only when the dialog was opened
    /// with ShowDialog.
    /// </summary>
    private void ViewModel_RequestClose(bool hasResult, DocumentLine? result)
    {
        Result = result;
        DialogResult = hasResult;
    }
}
