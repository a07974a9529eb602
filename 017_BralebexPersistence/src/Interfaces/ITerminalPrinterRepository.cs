/*
 * Repository contract for TerminalPrinter entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface ITerminalPrinterRepository : IBaseEntityRepository<TerminalPrinter>
{
}
