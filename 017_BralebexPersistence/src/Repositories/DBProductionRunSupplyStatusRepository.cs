/*
 * Gives ProductionRunSupplyStatus entities the generic base repository, set up to search on Name
 * and to order by Code by default.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

public class DBProductionRunSupplyStatusRepository : DBBaseEntityRepository<ProductionRunSupplyStatus>, IProductionRunSupplyStatusRepository
{
    public DBProductionRunSupplyStatusRepository(AppDbContext dbContext) : base(dbContext)
    {
        // Name is the only search field.
        SearchFields = [c => c.Name];
        // There is a single default ordering entry, keyed on Code.
        DefaultOrder = [new(p => p.Code)];
    }
}
