/*
 * Declares a single call that lists terminal template screens, with deleted ones optionally
 * included.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface ITerminalTemplateScreenService
{
    Task<List<TerminalTemplateScreen>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
