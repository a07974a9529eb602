/*
 * Code-behind for a detail window that creates its view model from an optional document id, binds
 * it as DataContext and closes when the view model raises RequestClose. Tab or Enter in a bound
 * text box is held back until the view model's reference check returns. The box then advances
 * focus on true, or keeps focus with its text selected on false. End-of-line from the grid is
 * answered by the view model's OnEndOfLine.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Filters;
using Bralebex.UI.Wpf.Components;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentGTDetailWindow : BackofficeWindow
    {
        private readonly DocumentGTDetailVM _viewModel;

        public DocumentGTDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentGTDetailVM(documentId) { Window = this };
            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;
            // Subscribing here relies on InitializeComponent having run first, since dataGrid is
            // assigned there.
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

            // Check if the key pressed is Tab or Enter
            if (e.Key is Key.Tab or Key.Enter)
            {
                // Handling the key first keeps WPF from moving focus before the awaited result is
                // known.
                e.Handled = true;
                HandleAsyncFocusLogic(textBox);
            }
        }

        private async void HandleAsyncFocusLogic(TextBox textBox)
        {
            // Because this is an 'async void' method, it must wait for the ViewModel result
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
