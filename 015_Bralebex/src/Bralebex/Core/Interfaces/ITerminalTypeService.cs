/*
 * Declares a single call that lists terminal types, with optional include paths.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface ITerminalTypeService
{
    Task<List<TerminalType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
