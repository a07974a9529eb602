using Bralebex.Client.Interfaces;
using Bralebex.Client.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.Dialogs;

/// <summary>
/// Lists the handling units of the documents of one type received at a warehouse on a day and
/// prints the pallet labels of the chosen one's document again.
/// </summary>
public partial class ReprintLabelsDialog : TerminalDialog, IReprintLabelsDialog
{
    public ReprintLabelsDialog(ReprintLabelsViewModel viewModel)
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
