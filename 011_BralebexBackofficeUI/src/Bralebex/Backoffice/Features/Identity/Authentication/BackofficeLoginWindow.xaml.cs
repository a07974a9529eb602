/*
 * Runs a modal login dialog: the view model performs the login, a returned user id is exposed
 * through UserId and closes the dialog with true, and cancel closes it with false.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace Bralebex.Backoffice.Features.Identity.Authentication;

public partial class BackofficeLoginWindow : Window {
    private readonly BackofficeLoginViewModel _viewModel;

    public Guid? UserId { get; private set; }

    public BackofficeLoginWindow(BackofficeLoginViewModel viewModel) {
        InitializeComponent();
        _viewModel = viewModel;
        DataContext = viewModel;
        // Deferred to Input priority so the focus call runs after the loaded window is ready for
        // input.
        Loaded += (_, _) => Dispatcher.BeginInvoke(() => { UsernameTextBox.Focus(); }, DispatcherPriority.Input);
    }

    private async void LoginButton_Click(object sender, RoutedEventArgs e) {
        // Skips clicks while a previous login is still awaiting.
        if (!LoginButton.IsEnabled) {
            return;
        }

        LoginButton.IsEnabled = false;
        try {
            var userId = await _viewModel.LoginAsync();
            if (userId == null) {
                // A null id means no login, so the dialog stays open and the finally block
                // re-enables the button.
                return;
            }
            // return user login
            UserId = userId;
            DialogResult = true;
        }
        finally {
            LoginButton.IsEnabled = true;
        }
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e) {
        DialogResult = false;
    }
}
