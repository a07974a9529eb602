/*
 * Prompts for a decimal through a view model built from the title, label, starting value and
 * bounds. Its close request supplies the entered value, which is kept in Result, and a flag, which
 * becomes DialogResult.
 */
using System.Windows;
using Bralebex.UI.Wpf.Components;
using Bralebex.Client.ViewModels;

namespace Bralebex.Client.Wpf.TerminalDialogs;

public partial class NumericInputDialog : TerminalDialog
{
    public decimal? Result { get; private set; }

    public NumericInputDialog()
    {
        InitializeComponent();
    }

    public NumericInputDialog(string title = "", string label = "", decimal initialValue = 1, decimal min = 1, decimal? max = null)
    {
        var viewModel = new NumericInputDialogViewModel(title, label, initialValue, min, max);
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
        InitializeComponent();
    }

    private void ViewModel_RequestClose(bool hasResult, decimal? result)
    {
        Result = result;
        DialogResult = hasResult;
    }
}
