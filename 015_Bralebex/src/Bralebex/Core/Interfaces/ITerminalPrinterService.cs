/*
 * Declares the listing of terminal printers and a sync call that takes a terminal id plus a list
 * of printer strings and returns the resulting printer entities.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface ITerminalPrinterService
{
    Task<List<TerminalPrinter>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<TerminalPrinter>> SyncAllAsync(Guid terminalId, List<string> printers);
}
