 /*
  * Holds the RP document editor and sends every close attempt through the view model's
  * CancelCommand. The window only closes when the view model raises RequestClose.
  */
 using System.Windows;
using System.Windows.Threading;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentRPDetailWindow : BackofficeWindow
    {
        private readonly DocumentRPDetailVM _viewModel;
        /// <summary>
        /// Set by ViewModel_RequestClose, and only while it is set does Closing let the window
        /// close.
        /// </summary>
        private bool _allowClose;
        /// <summary>
        /// Stops repeated close attempts from queuing more than one CancelCommand before the
        /// dispatcher runs the queued one.
        /// </summary>
        private bool _cancelCommandScheduled;

        public DocumentRPDetailWindow(Guid? documentId = null)
        {
            InitializeComponent();

            _viewModel = new DocumentRPDetailVM(documentId)
            {
                Window = this
            };

            _viewModel.RequestClose += ViewModel_RequestClose;
            DataContext = _viewModel;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_allowClose)
                return;

            // Closes started by the user, such as the title bar button or Alt+F4, are cancelled
            // here and handed to CancelCommand.
            e.Cancel = true;

            if (_cancelCommandScheduled)
                return;

            _cancelCommandScheduled = true;

            // Background priority runs the command after the Closing event has finished.
            Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                _cancelCommandScheduled = false;

                if (_viewModel.CancelCommand.CanExecute(null))
                    _viewModel.CancelCommand.Execute(null);
            }));
        }

        private void ViewModel_RequestClose()
        {
            _allowClose = true;

            try
            {
                Close();
            }
            finally
            {
                // If the close did not finish, the flag is reset so that later close attempts go
                // through CancelCommand again.
                if (IsVisible)
                    _allowClose = false;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Unsubscribes so that the view model no longer points to a closed window.
            _viewModel.RequestClose -= ViewModel_RequestClose;
            base.OnClosed(e);
        }
    }
}
