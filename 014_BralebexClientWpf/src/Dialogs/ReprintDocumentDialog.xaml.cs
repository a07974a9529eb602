using Bralebex.Client.Interfaces;
using Bralebex.Client.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.Dialogs;

/// <summary>
/// Lists the documents of one type received at a warehouse on a day and prints the chosen one again.
/// </summary>
public partial class ReprintDocumentDialog : TerminalDialog, IReprintDocumentDialog
{
    public ReprintDocumentDialog(ReprintDocumentViewModel viewModel)
    {
        InitializeComponent();

        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool result)
    {
        DialogResult = result;
    }
}
