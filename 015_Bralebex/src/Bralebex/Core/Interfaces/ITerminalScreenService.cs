/*
 * Declares a single call that lists terminal screens, with deleted ones optionally included.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface ITerminalScreenService
{
    Task<List<TerminalScreen>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
