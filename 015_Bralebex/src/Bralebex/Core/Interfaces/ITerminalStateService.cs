/*
 * Declares terminal state access: a nullable lookup by id, full and changed-since lists, and add,
 * update and save calls that each return a Guid; no delete is offered.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface ITerminalStateService
{
    Task<TerminalState?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<TerminalState>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<TerminalState>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<Guid> AddAsync(TerminalState terminalState);
    Task<Guid> UpdateAsync(TerminalState terminalState);
    Task<Guid> SaveAsync(TerminalState terminalState);
}
