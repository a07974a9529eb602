using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Bills of materials are searched and listed by name.
/// </summary>
public class DBBOMRepository : DBBaseEntityRepository<BOM>, IBOMRepository
{
    public DBBOMRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Name];
        DefaultOrder = [new(e => e.Name)];
    }
}
