using Bralebex.Client.Wpf.TerminalDialogs;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Client.Wpf.Managers;

/// <summary>
/// The terminal's messages, in its own touch dialog; a message raised off the UI thread is shown
/// there, since a window belongs to the thread that shows it.
/// </summary>
public class TerminalMessageDialogManager(IUIThreadHelper uiThreadHelper) : IMessageDialogService
{
    public MessageDialogResult Show(
        string messageBoxText,
        string caption = "",
        MessageDialogButton button = MessageDialogButton.OK,
        MessageDialogIcon icon = MessageDialogIcon.None
    )
    {
        var result = MessageDialogResult.None;
        uiThreadHelper.RunOnUIThread(() =>
        {
            var dialog = new MessageDialog(messageBoxText, caption, button, icon);
            dialog.ShowDialog();
            result = dialog.Result;
        });
        return result;
    }
}
