/*
 * Repository contract for TerminalQuickLocation entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface ITerminalQuickLocationRepository : IBaseEntityRepository<TerminalQuickLocation>
{
}
