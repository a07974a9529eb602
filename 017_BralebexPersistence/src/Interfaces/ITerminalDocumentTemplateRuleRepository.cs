/*
 * Repository contract for TerminalDocumentTemplateRule entities, adding nothing to the generic
 * base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface ITerminalDocumentTemplateRuleRepository : IBaseEntityRepository<TerminalDocumentTemplateRule>
{
}
