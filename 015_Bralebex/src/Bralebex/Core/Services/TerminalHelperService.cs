using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;

namespace Bralebex.Core.Services;

/// <summary>
/// Terminal look-ups shared by the services that need a particular terminal.
/// </summary>
public class TerminalHelperService
{
    private readonly ITerminalService _terminalService;

    public TerminalHelperService(ITerminalService terminalService)
    {
        _terminalService = terminalService;
    }

    /// <summary>
    /// The main production terminal (the one whose template has the production screen) of the
    /// egg grader; throws when the grader has none.
    /// </summary>
    public async Task<Terminal> GetMainProductionTerminalAsync(Guid eggGraderId)
    {
        var terminals = await _terminalService.GetAllAsync(filter: new TerminalFilter { IsMainProductionTerminal = true });

        return terminals.FirstOrDefault(t => t.EggGraderId == eggGraderId)
            ?? throw new InvalidOperationException("Terminal de produção principal não encontrado para a classificadora.");
    }
}
