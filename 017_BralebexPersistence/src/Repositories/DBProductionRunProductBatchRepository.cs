using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Product batches of a run have no text search fields.
/// </summary>
public class DBProductionRunProductBatchRepository : DBBaseEntityRepository<ProductionRunProductBatch>, IProductionRunProductBatchRepository
{
    public DBProductionRunProductBatchRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
