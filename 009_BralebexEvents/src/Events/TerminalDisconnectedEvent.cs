/*
 * Carries the Terminal that disconnected, stored as passed and never reassigned.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Events.Events;

public class TerminalDisconnectedEvent
{
    public Terminal Terminal { get; private set; }

    public TerminalDisconnectedEvent(Terminal terminal)
    {
        Terminal = terminal;
    }
}
