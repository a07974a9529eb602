/*
 * Code-behind for a detail window that builds its view model from an optional document id, binds
 * it as DataContext and closes when the view model raises RequestClose. Tab or Enter in a bound
 * text box is swallowed and replaced by an awaited reference check on the view model. A true
 * result moves focus to the next control. A false result keeps focus in the box with its text
 * selected for re-entry.
 */
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentEXDetailWindow : BackofficeWindow
    {
        private readonly DocumentEXDetailVM _viewModel;

        public DocumentEXDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentEXDetailVM(documentId) { Window = this };
            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;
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
                // Marking the key handled stops the default Tab move or Enter action, so focus
                // changes only after the asynchronous check decides.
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

    }
}
