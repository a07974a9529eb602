 using System.Windows.Controls;
using System.Windows.Input;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentRMDetailWindow : BackofficeWindow
    {
        private readonly DocumentRMDetailVM _viewModel;

        public DocumentRMDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();
            _viewModel = new DocumentRMDetailVM(documentId)
            {
                Window = this
            };

            DataContext = _viewModel;
            // The view model raises RequestClose to close this window.
            _viewModel.RequestClose += _viewModel_RequestClose;
        }

        private void _viewModel_RequestClose()
        {
            Close();
        }

        /// <summary>
        /// Handled must be set before the await, since the key event stops routing once the handler
        /// yields and a later assignment would not hold Tab or Enter back.
        /// </summary>
        private async void TextBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (sender == null) return;

            var textBox = sender as TextBox;
            if (textBox == null) return;

            // Check if the key pressed is TAB or ENTER
            if (e.Key == Key.Tab || e.Key == Key.Enter)
            {
                // "Handled" stops the event from continuing just yet
                e.Handled = true;

                // Run the async logic
                await HandleAsyncFocusLogic(textBox);
            }
        }

        private async Task HandleAsyncFocusLogic(TextBox sender)
        {
            bool canProceed = await _viewModel.OnReferenceLostFocus();

            // Focus leaves the box only after the reference check passes.
            if (canProceed)
            {
                // Success: Manually move focus to the next item
                sender.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
            else
            {
                // Failure: Stay in the TextBox
                sender.Focus();
                // Selecting the text lets the user retype the rejected reference at once.
                sender.SelectAll();
            }
        }
    }
}
