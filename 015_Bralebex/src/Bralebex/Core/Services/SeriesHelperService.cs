/*
 * Stores an injected terminal service in a private field and exposes no other members.
 */
using Bralebex.Core.Interfaces;

namespace Bralebex.Core.Services;

public class SeriesHelperService
{
    private readonly ITerminalService _terminalService;
    
    public SeriesHelperService(ITerminalService terminalService)
    {
        _terminalService = terminalService;
    }
}
