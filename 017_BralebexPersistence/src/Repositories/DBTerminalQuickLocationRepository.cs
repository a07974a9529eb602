using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Quick locations have no text search fields and are listed by their sort order.
/// </summary>
public class DBTerminalQuickLocationRepository : DBBaseEntityRepository<TerminalQuickLocation>, ITerminalQuickLocationRepository
{
    public DBTerminalQuickLocationRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
        DefaultOrder = [new(e => e.SortOrder)];
    }
}
