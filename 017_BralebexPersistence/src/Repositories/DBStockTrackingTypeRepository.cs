/*
 * Serves StockTrackingType entities through the shared base repository with an empty search field
 * list and no filters.
 */
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Repositories;

public class DBStockTrackingTypeRepository : DBBaseEntityRepository<StockTrackingType>, IStockTrackingTypeRepository
{
    public DBStockTrackingTypeRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
