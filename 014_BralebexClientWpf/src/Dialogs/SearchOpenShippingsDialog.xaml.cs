using Bralebex.Client.Interfaces;
using Bralebex.Client.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.Dialogs;

/// <summary>
/// Search of open shipping (EX) documents; Result holds the chosen document once ShowDialog
/// returns true.
/// </summary>
public partial class SearchOpenShippingsDialog : TerminalDialog, ISearchOpenShippingsDialog
{
    public Document? Result { get; set; }

    public SearchOpenShippingsDialog(SearchOpenShippingsDialogViewModel viewModel)
    {
        InitializeComponent();

        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool hasResult, Document? result)
    {
        // Result is set before DialogResult, which closes the dialog.
        Result = result;
        DialogResult = hasResult;
    }
}
