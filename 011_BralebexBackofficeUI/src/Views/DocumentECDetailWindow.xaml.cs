/*
 * Code-behind for a detail window: it creates its view model for the given document id, or null,
 * and closes on the view model's request. Tab and Enter in text boxes go through the view model's
 * reference check before focus advances.
 */
using System.Windows;
using System.Windows.Input;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;
using System.Windows.Controls;
using System;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentECDetailWindow : BackofficeWindow
    {
        private readonly DocumentECDetailVM _viewModel;

        public DocumentECDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentECDetailVM(documentId);
            _viewModel.RequestClose += ViewModel_RequestClose;
            // The window is assigned before DataContext, so the view model holds its owner before
            // any binding evaluates.
            _viewModel.Window = this;

            DataContext = _viewModel;
        }

        private void ViewModel_RequestClose()
        {
            Close();
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (sender is not TextBox textBox)
            {
                return;
            }

            if (e.Key == Key.Tab || e.Key == Key.Enter)
            {
                e.Handled = true; // Suppress the default sequential flow

                // Not awaited, so the key event finishes at once and the focus decision waits for
                // the async check.
                HandleAsyncFocusLogic(textBox);
            }
        }

        private async void HandleAsyncFocusLogic(TextBox textBox)
        {
            // Only a true result lets focus advance. Otherwise focus stays in the box with its
            // text selected for correction.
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
