using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Filters;
using Bralebex.UI.Wpf.Components;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentLPDetailWindow : BackofficeWindow
    {
        private readonly DocumentLPDetailVM _viewModel;
        private bool _byproductFocusAccepted;

        public DocumentLPDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentLPDetailVM(documentId) { Window = this };
            _viewModel.RequestClose += ViewModel_RequestClose;

            DataContext = _viewModel;
            dataGrid.EndOfLineReachedAsync += DataGrid_EndOfLineReachedAsync;
        }

        /// <summary>
        /// An exception thrown by the view model here surfaces on the dispatcher.
        /// </summary>
        private async void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            if (sender is not TextBox)
            {
                return;
            }

            // Check if the key pressed is Tab or Enter
            if (e.Key is Key.Tab or Key.Enter)
            {
                // The key is marked handled before the view model checks the reference.
                // A Tab on a valid reference then moves focus from this handler.
                e.Handled = true;
                var textBox = (TextBox)sender;
                var isTab = e.Key == Key.Tab;
                var direction = (Keyboard.Modifiers & ModifierKeys.Shift) != 0
                    ? FocusNavigationDirection.Previous
                    : FocusNavigationDirection.Next;
                if (await _viewModel.OnReferenceLostFocus() && isTab)
                {
                    textBox.MoveFocus(new TraversalRequest(direction));
                }
            }
        }

        /// <summary>
        /// Runs whenever the byproduct reference is about to lose keyboard focus, by mouse as well
        /// as keyboard. The change is held back until the check returns and is then carried out on a true result.
        /// </summary>
        private async void ByproductReference_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            if (sender is not TextBox)
            {
                return;
            }

            if (_byproductFocusAccepted)
            {
                return;
            }

            e.Handled = true;
            var newFocus = e.NewFocus;
            if (await _viewModel.OnByproductReferenceLostFocus())
            {
                _byproductFocusAccepted = true;
                try
                {
                    if (newFocus != null)
                    {
                        newFocus.Focus();
                    }
                    else
                    {
                        Keyboard.ClearFocus();
                    }
                }
                finally
                {
                    _byproductFocusAccepted = false;
                }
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
