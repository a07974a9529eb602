/*
 * Code-behind for a detail window that builds its view model from an optional document id, binds
 * it as DataContext and closes when the view model raises RequestClose. Tab or Enter in a bound
 * text box is swallowed until the view model's reference check returns. The box then moves focus
 * forward on true, or keeps focus with its text selected on false. The grid's end-of-line event is
 * forwarded to the view model's OnEndOfLine.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Filters;
using Bralebex.UI.Wpf.Components;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentMSDetailWindow : BackofficeWindow
    {
        private readonly DocumentMSDetailVM _viewModel;

        public DocumentMSDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentMSDetailVM(documentId) { Window = this };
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
            if (sender == null)
            {
                return;
            }

            if (sender is not TextBox textBox)
            {
                return;
            }

            if (e.Key is Key.Tab or Key.Enter)
            {
                // Handling the key stops the default focus move, so focus changes only once the
                // check completes.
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
