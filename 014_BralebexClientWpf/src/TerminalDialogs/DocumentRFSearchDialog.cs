/*
 * Runs a document search view model, optionally scoped by a supplier, inside a terminal dialog.
 * The view model ends the search through RequestClose, and the chosen document is exposed in
 * Result.
 */
namespace Bralebex.Client.Wpf.TerminalDialogs;

using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;
using Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Dialog de pesquisa de Documentos utilizando a arquitetura MVVM.
/// </summary>
public partial class DocumentRFSearchDialog : TerminalDialog
{
    public Document? Result;
    
    public DocumentRFSearchDialog(Supplier? supplier = null)
    {
        InitializeComponent();

        var viewModel = new DocumentRFSearchViewModel(supplier);
        DataContext = viewModel;
        
        viewModel.RequestClose += ViewModel_RequestClose;
        // The view model is disposed on every close, whether it comes from RequestClose or from
        // any other way of closing the window.
        Closed += (_, _) => viewModel.Dispose();
    }

    /// <summary>
    /// Result is assigned before DialogResult because setting DialogResult closes the dialog. A
    /// caller then sees Result as soon as ShowDialog returns.
    /// </summary>
    private void ViewModel_RequestClose(bool hasResult, Document? result)
    {
        Result = result;
        DialogResult = hasResult;
    }
}
