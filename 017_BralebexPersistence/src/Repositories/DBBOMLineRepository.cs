using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// BOM lines have no text search fields and are listed by line number.
/// </summary>
public class DBBOMLineRepository : DBBaseEntityRepository<BOMLine>, IBOMLineRepository
{
    public DBBOMLineRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
        DefaultOrder = [new(e => e.LineNumber)];
    }
}
