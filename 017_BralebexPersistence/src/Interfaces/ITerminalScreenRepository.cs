/*
 * Repository contract for TerminalScreen entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface ITerminalScreenRepository : IBaseEntityRepository<TerminalScreen>
{
}
