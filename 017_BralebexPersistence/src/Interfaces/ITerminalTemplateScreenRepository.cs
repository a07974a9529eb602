/*
 * Repository contract for TerminalTemplateScreen entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface ITerminalTemplateScreenRepository : IBaseEntityRepository<TerminalTemplateScreen>
{
}
