 /*
  * Hosts the editor for an OP document: it builds a view model for the given document id, binds
  * it, and closes the window when the view model raises RequestClose. Tab or Enter in a reference
  * text box is swallowed until the view model's asynchronous check passes, and then the same key
  * is played again. Focus leaving the byproduct reference box is held back the same way. The
  * grid's end-of-line event is passed to the view model.
  */
 using System.Windows.Input;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentOPDetailWindow : BackofficeWindow
    {
        private readonly DocumentOPDetailVM _viewModel;
        /// <summary>
        /// True only while a swallowed Tab or Enter is being played again, so the handler lets that
        /// copy through instead of catching it a second time and looping.
        /// </summary>
        private bool _replayingKey;
        /// <summary>
        /// True only while focus is being moved to its saved target after a passed check, so the
        /// lost-focus handler that fires for that move lets focus leave.
        /// </summary>
        private bool _byproductFocusChecked;

        /// <summary>
        /// A null id is passed unchanged to the view model.
        /// </summary>
        public DocumentOPDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentOPDetailVM(documentId)
            {
                Window = this
            };

            _viewModel.RequestClose += ViewModel_RequestClose;
            DataContext = _viewModel;
            dataGrid.EndOfLineReachedAsync += DataGrid_EndOfLineReachedAsync;
        }

        private async void TextBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (sender == null) return;

            var tb = sender as System.Windows.Controls.TextBox;
            if (tb == null) return;

            if (!_replayingKey && (e.Key == Key.Tab || e.Key == Key.Enter))
            {
                // The key is marked handled before the await, so focus cannot move while the check
                // is running.
                e.Handled = true;
                bool canProceed = await _viewModel.OnReferenceLostFocus();
                // If the check fails, the key stays swallowed and the caret stays in the box;
                // without an input source there is nothing to play the key through.
                if (canProceed && e.InputSource != null)
                {
                    _replayingKey = true;
                    try
                    {
                        // A copy with the same device, source, timestamp and key is routed as
                        // PreviewKeyDown; this handler sees it with the flag set and leaves it
                        // unhandled, so normal Tab or Enter handling happens.
                        InputManager.Current.ProcessInput(new System.Windows.Input.KeyEventArgs(e.KeyboardDevice, e.InputSource, e.Timestamp, e.Key) { RoutedEvent = Keyboard.PreviewKeyDownEvent });
                    }
                    finally { _replayingKey = false; }
                }
            }
        }

        private async void ByproductReference_PreviewLostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            if (sender == null) return;

            var tb = sender as System.Windows.Controls.TextBox;
            if (tb == null) return;

            if (_byproductFocusChecked) return;
            e.Handled = true;
            // The new focus target is saved before the await, because it is needed after the check
            // finishes.
            var target = e.NewFocus;
            bool canProceed = await _viewModel.OnByproductReferenceLostFocus();
            if (canProceed)
            {
                _byproductFocusChecked = true;
                try
                {
                    // Moving focus raises this event again on the same box, and the flag makes
                    // that call return early; with no saved target, focus is cleared.
                    if (target != null) target.Focus();
                    else Keyboard.ClearFocus();
                }
                finally { _byproductFocusChecked = false; }
            }
        }

        private async Task<bool> DataGrid_EndOfLineReachedAsync()
        {
            return await _viewModel.OnEndOfLine();
        }

        private void ViewModel_RequestClose()
        {
            Close();
        }
    }
}
