using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Template screens have no text search fields and are listed by their sort order.
/// </summary>
public class DBTerminalTemplateScreenRepository : DBBaseEntityRepository<TerminalTemplateScreen>, ITerminalTemplateScreenRepository
{
    public DBTerminalTemplateScreenRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
        DefaultOrder = [new(e => e.SortOrder)];
    }
}
