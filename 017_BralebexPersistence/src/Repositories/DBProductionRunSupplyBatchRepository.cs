/*
 * Gives ProductionRunSupplyBatch entities the generic base repository; its only change is to leave
 * the repository with no search fields.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

public class DBProductionRunSupplyBatchRepository : DBBaseEntityRepository<ProductionRunSupplyBatch>, IProductionRunSupplyBatchRepository
{
    public DBProductionRunSupplyBatchRepository(AppDbContext dbContext) : base(dbContext)
    {
        // This runs after the base constructor, so the empty array replaces any search fields set
        // there.
        SearchFields = [];
    }
}
