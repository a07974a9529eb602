/*
 * Holds who is signed in and on which terminal: a back-office session clears the terminal and
 * offline flag, while a terminal session sets all three.
 */
namespace Bralebex.Client.Managers;

public class SessionManager
{
    public Guid? UserId { get; private set; }
    public Guid? TerminalId { get; private set; }
    public bool HasOfflineSupport { get; private set; } = false;

    public void StartBackofficeSession(Guid userId)
    {
        UserId = userId;
        TerminalId = null;
        HasOfflineSupport = false;
    }

    public void StartTerminalSession(Guid userId, Guid terminalId, bool hasOfflineSupport = false)
    {
        UserId = userId;
        TerminalId = terminalId;
        HasOfflineSupport = hasOfflineSupport;
    }

    public void ShameStartSessionPrintServer(Guid terminalId)
    {
        TerminalId = terminalId;
    }

    /// <summary>
    /// Clears only UserId; TerminalId and HasOfflineSupport keep their last values.
    /// </summary>
    public void EndSession()
    {
        UserId = null;
    }
}
