/*
 * Previews a single document by id, and sets DialogResult from the bool the view model raises with
 * RequestClose; for a window opened with ShowDialog, this closes it and becomes the call's return
 * value.
 */
using Bralebex.Client.Wpf.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Client.Wpf.TerminalDialogs;

/// <summary>
/// Interaction logic for DocumentECPreviewDialog.xaml
/// </summary>
public partial class DocumentECPreviewDialog : TerminalDialog
{
    private readonly DocumentECPreviewViewModel _viewModel;

    public DocumentECPreviewDialog(Guid documentId)
    {
        InitializeComponent();

        _viewModel = new DocumentECPreviewViewModel(documentId)
        {
            Window = this
        };

        DataContext = _viewModel;

        _viewModel.RequestClose += ViewModel_RequestClose;
    }

    private void ViewModel_RequestClose(bool result)
    {
        DialogResult = result;
    }
}
