/*
 * Repository contract for TerminalType entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface ITerminalTypeRepository : IBaseEntityRepository<TerminalType>
{
}
