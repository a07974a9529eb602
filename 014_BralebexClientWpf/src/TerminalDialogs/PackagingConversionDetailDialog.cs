/*
 * Shows a packaging conversion detail view model in a terminal dialog, optionally tied to a
 * document id. Loading the window runs the view model's async initialization, and closing it runs
 * async disposal, each only when the view model implements the matching interface. A close request
 * from the view model simply closes the window.
 */
using Bralebex.UI.Wpf.Components;
using Bralebex.Client.Wpf.ViewModels;
using System;
using System.Windows;

namespace Bralebex.Client.Wpf.TerminalDialogs
{
    public partial class PackagingConversionDetailDialog : TerminalDialog
    {
        /// <summary>
        /// ViewModel bound to the dialog.
        /// </summary>
        private readonly PackagingConversionDetailViewModel _viewModel;

        public PackagingConversionDetailDialog(Guid? documentId = null)
        {
            InitializeComponent();

            // The view model gets a reference to this window alongside being its DataContext.
            _viewModel = new PackagingConversionDetailViewModel(documentId)
            {
                Window = this
            };

            DataContext = _viewModel;
            _viewModel.RequestClose += ViewModel_RequestClose;

            Loaded += PackagingConversionDetailDialog_Loaded;
            Closed += PackagingConversionDetailDialog_Closed;
        }

        /// <summary>
        /// Initialization waits for Loaded because a constructor cannot await.
        /// </summary>
        private async void PackagingConversionDetailDialog_Loaded(object sender, RoutedEventArgs e)
        {
            if (_viewModel is Bralebex.UI.Interfaces.IAsyncInitializable initializable)
            {
                await initializable.EnsureInitializedAsync();
            }
        }

        private async void PackagingConversionDetailDialog_Closed(object sender, EventArgs e)
        {
            if (_viewModel is IAsyncDisposable disposable)
            {
                await disposable.DisposeAsync();
            }
        }

        /// <summary>
        /// DialogResult is never set, so a modal ShowDialog caller sees false.
        /// </summary>
        private void ViewModel_RequestClose()
        {
            Close();
        }
    }
}
