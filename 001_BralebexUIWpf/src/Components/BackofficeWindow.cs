namespace Bralebex.UI.Wpf.Components;

/// <summary>
/// Base of the back-office windows and dialogs: a themed window that callers open with new().
/// </summary>
public class BackofficeWindow : ThemedWindow
{
    public BackofficeWindow()
    {
    }
}
