/*
 * Searches documents, optionally scoped to a customer, and returns the outcome to the caller
 * through the public Result field together with DialogResult. The view model is disposed once the
 * window closes.
 */
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.TerminalDialogs;

/// <summary>
/// Interaction logic for DocumentECSearchDialog.xaml
/// </summary>
public partial class DocumentECSearchDialog : TerminalDialog
{
    public Document? Result;

    public DocumentECSearchDialog(Customer? customer = null)
    {
        InitializeComponent();

        var viewModel = new DocumentECSearchViewModel(customer);

        DataContext = viewModel;

        viewModel.RequestClose += ViewModel_RequestClose;
        Closed += (_, _) => viewModel.Dispose();
    }

    private void ViewModel_RequestClose(bool hasResult, Document? result)
    {
        // Result is stored whatever hasResult is, so the caller should check the dialog result
        // before relying on it.
        Result = result;
        DialogResult = hasResult;
    }
}
