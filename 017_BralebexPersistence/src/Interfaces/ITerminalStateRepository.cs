/*
 * Repository contract for TerminalState entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface ITerminalStateRepository : IBaseEntityRepository<TerminalState>
{
}
