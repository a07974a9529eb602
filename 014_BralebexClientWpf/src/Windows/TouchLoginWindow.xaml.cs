/*
 * A PIN-pad login dialog: on-screen key buttons build up the PIN in a password box, and the login
 * button passes it to the view model. A returned user id is stored in UserId and the dialog closes
 * with true; cancel closes it with false.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Bralebex.Client.ViewModels;

namespace Bralebex.Client.Wpf.Windows
{
    public partial class TouchLoginWindow : Window
    {
        private readonly TouchLoginViewModel _viewModel;

        /// <summary>
        /// Set only after a successful login; stays null on cancel or failure.
        /// </summary>
        public Guid? UserId { get; private set; }

        public TouchLoginWindow(TouchLoginViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;

            Loaded += (_, _) =>
            {
                // Queued at Input priority rather than called directly, so focus is set after the
                // Loaded handlers return.
                Dispatcher.BeginInvoke(new Action(() => PinBox.Focus()), System.Windows.Threading.DispatcherPriority.Input);
            };
        }

        private void Key_Click(object sender, RoutedEventArgs e)
        {
            if (sender is not Button button)
            {
                return;
            }

            // The button's caption is the text appended, so a key showing 7 adds "7".
            var key = button.Content.ToString();
            PinBox.Password += key;
        }

        private void Backspace_Click(object sender, RoutedEventArgs e)
        {
            if (sender is not Button button)
            {
                return;
            }

            if (string.IsNullOrEmpty(PinBox.Password))
            {
                return;
            }

            // Drops the last character, so "1234" becomes "123"; the empty check above keeps this
            // slice off an empty string, where it would throw.
            PinBox.Password = PinBox.Password[..^1];
        }

        private async void LoginButton_Click(object sender, RoutedEventArgs e)
        {
            if (!LoginButton.IsEnabled)
            {
                return;
            }

            // Blocks a second click from starting another login while this one is awaited; finally
            // re-enables it even if LoginAsync throws.
            LoginButton.IsEnabled = false;

            try
            {
                var pinCode = PinBox.Password;
                var userId = await _viewModel.LoginAsync(pinCode);

                // A null id means the login failed: the PIN is cleared for retyping and the dialog
                // stays open.
                if (userId is null)
                {
                    if (!string.IsNullOrWhiteSpace(pinCode))
                    {
                        PinBox.Password = string.Empty;
                    }

                    return;
                }

                UserId = userId;
                // Assigning DialogResult closes a window opened with ShowDialog and becomes its
                // return value.
                DialogResult = true;
            }
            finally
            {
                LoginButton.IsEnabled = true;
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
