using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.Backoffice.UI.Views.Dialogs;

/// <summary>
/// What the connection-lost dialog tells the user while the client tries to reach the server again.
/// </summary>
public partial class ConnectionLostDialogModel : ObservableObject
{
    [ObservableProperty]
    private string _message = "A ligação ao servidor foi perdida. A tentar restabelecer a ligação...";
}
