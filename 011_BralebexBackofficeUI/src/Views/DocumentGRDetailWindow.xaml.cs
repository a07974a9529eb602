/*
 * Code-behind for a detail window whose view model is created from an optional document id, bound
 * as DataContext, and closes the window through RequestClose. Tab or Enter in a bound text box
 * waits for the view model's reference check: focus moves to the next control on true, and the box
 * is refocused with its text selected on false. The grid's end-of-line event is relayed to the
 * view model, and its awaited bool is returned to the grid.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Filters;
using Bralebex.UI.Wpf.Components;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentGRDetailWindow : BackofficeWindow
    {
        private readonly DocumentGRDetailVM _viewModel;

        public DocumentGRDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentGRDetailVM(documentId) { Window = this };
            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;

            // Subscribe AFTER InitializeComponent so dataGrid is fully wired
            dataGrid.EndOfLineReachedAsync += DataGrid_EndOfLineReachedAsync;
        }

        private void ViewModel_RequestClose()
        {
            Close();
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (sender is not TextBox textBox)
                return;

            if (e.Key is Key.Tab or Key.Enter)
            {
                // Without this the key would move focus or act before the check finished.
                e.Handled = true;
                HandleAsyncFocusLogic(textBox);
            }
        }

        private async void HandleAsyncFocusLogic(TextBox textBox)
        {
            if (await _viewModel.OnReferenceLostFocus())
            {
                textBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
            else
            {
                textBox.Focus();
                textBox.SelectAll();
            }
        }

        private async Task<bool> DataGrid_EndOfLineReachedAsync()
        {
            return await _viewModel.OnEndOfLine();
        }
    }
}
