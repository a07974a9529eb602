/*
 * Shows a connection-lost window bound to a new ConnectionLostDialogModel; Quit ends the whole
 * application rather than just closing this window.
 */
using Bralebex.UI.Wpf.Components;
using System.Windows;

namespace Bralebex.Backoffice.UI.Views.Dialogs;

public partial class ConnectionLostDialog: BackofficeWindow
{
    public ConnectionLostDialog()
    {
        InitializeComponent();
        DataContext = new ConnectionLostDialogModel();
    }

    private void Quit_Click(object sender, RoutedEventArgs e)
        => Application.Current.Shutdown();
}
