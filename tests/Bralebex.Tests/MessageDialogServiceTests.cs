/*
 * Checks that ShowError, a default member of IMessageDialogService reached through the interface
 * cast, strips the server invocation prefix before calling Show. A stub implements only Show and
 * records the text and icon it receives.
 */
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;

namespace Bralebex.Tests;

public class MessageDialogServiceTests
{
    private sealed class RecordingDialogService : IMessageDialogService
    {
        public string? Text;
        public MessageDialogIcon Icon;

        public MessageDialogResult Show(string messageBoxText, string caption = "", MessageDialogButton button = MessageDialogButton.OK, MessageDialogIcon icon = MessageDialogIcon.None)
        {
            Text = messageBoxText;
            Icon = icon;
            return default;
        }
    }

    [Fact]
    public void ShowError_strips_only_the_server_invocation_prefix()
    {
        var service = new RecordingDialogService();

        ((IMessageDialogService)service).ShowError(
            "An unexpected error occurred invoking 'Document_Save' on the server. HubException: Document is locked.");

        // Everything up to and including the colon after HubException is removed; the leading
        // space stays, and the icon is Error.
        Assert.Equal(" Document is locked.", service.Text);
        Assert.Equal(MessageDialogIcon.Error, service.Icon);
    }
}
