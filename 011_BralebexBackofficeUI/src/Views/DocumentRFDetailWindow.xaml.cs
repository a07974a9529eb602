 using System.Windows.Controls;
using System.Windows.Input;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentRFDetailWindow : BackofficeWindow
    {
        private readonly DocumentRFDetailVM _viewModel;

        public DocumentRFDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentRFDetailVM(documentId)
            {
                Window = this
            };

            // The view model raises RequestClose to close this window.
            _viewModel.RequestClose += ViewModel_RequestClose;
            DataContext = _viewModel;
        }

        private void ViewModel_RequestClose()
        {
            Close();
        }

        /// <summary>
        /// Handled is set before the first await because the key event stops routing once the
        /// handler yields; a later assignment would not hold Tab or Enter back.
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

            // Focus moves on only after the check passes, so Tab and Enter both act as next-field
            // keys.
            if (canProceed)
            {
                // Success: Manually move focus to the next item
                sender.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
            else
            {
                // Failure: Stay in the TextBox
                sender.Focus();
                // Selecting the text lets the user type over the rejected reference.
                sender.SelectAll();
            }
        }
    }
}
