using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Terminal templates are searched and listed by name.
/// </summary>
public class DBTerminalTemplateRepository : DBBaseEntityRepository<TerminalTemplate>, ITerminalTemplateRepository
{
    public DBTerminalTemplateRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Name];
        DefaultOrder = [new(e => e.Name)];
    }
}
