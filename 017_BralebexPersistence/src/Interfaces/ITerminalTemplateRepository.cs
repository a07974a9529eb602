/*
 * Repository contract for TerminalTemplate entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface ITerminalTemplateRepository : IBaseEntityRepository<TerminalTemplate>
{
}
