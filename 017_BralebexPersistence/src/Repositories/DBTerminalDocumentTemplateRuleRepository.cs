using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Terminal document rules have no text search fields.
/// </summary>
public class DBTerminalDocumentTemplateRuleRepository : DBBaseEntityRepository<TerminalDocumentTemplateRule>, ITerminalDocumentTemplateRuleRepository
{
    public DBTerminalDocumentTemplateRuleRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
