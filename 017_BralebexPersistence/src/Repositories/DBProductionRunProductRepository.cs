using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Products of a run have no text search fields.
/// </summary>
public class DBProductionRunProductRepository : DBBaseEntityRepository<ProductionRunProduct>, IProductionRunProductRepository
{
    public DBProductionRunProductRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
