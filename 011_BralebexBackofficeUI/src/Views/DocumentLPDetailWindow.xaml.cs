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
            if (e.Key.ToString() is "Tab" or "Enter")
            {
                // The key is marked handled only when the view model reports the reference
                // invalid. Focus is never moved by this handler.
                if (!await _viewModel.OnReferenceLostFocus())
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Runs whenever the byproduct reference is about to lose keyboard focus, by mouse as well
        /// as keyboard. The change is marked handled only on a false result.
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

            if (!await _viewModel.OnByproductReferenceLostFocus())
            {
                e.Handled = true;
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
