/*
 * Repository for trade lots that searches by Code and ProductionDate. Its default ordering lists
 * the newest production date first.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

public class DBTradeLotRepository : DBBaseEntityRepository<TradeLot>, ITradeLotRepository
{
    public DBTradeLotRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [l => l.Code, l => l.ProductionDate];
        DefaultOrder =
        [
            new OrderCriterion<TradeLot>(c => c.ProductionDate, SortDirection.Descending),
        ];
    }
}
