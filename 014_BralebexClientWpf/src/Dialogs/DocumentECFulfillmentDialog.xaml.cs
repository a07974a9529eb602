/*
 * Hosts a DocumentECFulfillmentViewModel as data context and turns its RequestClose event into
 * Result and DialogResult for the caller.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Client.ViewModels;
using Bralebex.UI.Wpf.Components;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Dialogs;

public partial class DocumentECFulfillmentDialog : TerminalDialog
{
    public Document? Result { get; set; }

    public DocumentECFulfillmentDialog(DocumentECFulfillmentViewModel viewModel)
    {
        InitializeComponent();

        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, Document? result)
    {
        Result = result;
        // Setting DialogResult on a window opened with ShowDialog closes it and returns this value
        // to the caller.
        DialogResult = hasResult;
    }
}
