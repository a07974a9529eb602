/*
 * Message dialog contract; the default ShowError cleans text, then calls Show with OK and Error.
 */
using Bralebex.UI.Enums;
using System.Text.RegularExpressions;

namespace Bralebex.UI.Interfaces;

public interface IMessageDialogService
{
    public void ShowError(string messageBoxText, string caption = "")
    {
        // Deletes the text from the server-invocation prefix through the first "Exception:" after
        // it; messages lacking that prefix pass unchanged.
        messageBoxText = Regex.Replace(
            messageBoxText,
            @"An unexpected error occurred invoking .*? on the server. .*?Exception:",
            string.Empty
        );

        Show(messageBoxText, caption, MessageDialogButton.OK, MessageDialogIcon.Error);
    }

    MessageDialogResult Show(
        string messageBoxText,
        string caption = "",
        MessageDialogButton button = MessageDialogButton.OK,
        MessageDialogIcon icon = MessageDialogIcon.None
    );
}
