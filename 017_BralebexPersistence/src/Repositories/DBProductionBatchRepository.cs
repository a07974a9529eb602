/*
 * Narrows production batch queries by id lists, a production day and a trade lot code. Each
 * condition is skipped when unset and combined with AND when set, and the default order puts the
 * newest production date first.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Production batches are searched by batch or trade lot code and listed newest production date
/// first.
/// </summary>
public class DBProductionBatchRepository : DBBaseEntityRepository<ProductionBatch, ProductionBatchFilter>, IProductionBatchRepository
{
    public DBProductionBatchRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.BatchCode, e => e.TradeLotCode];
        DefaultOrder = [new(e => e.ProductionDate, SortDirection.Descending)];
    }

    protected override IQueryable<ProductionBatch> ApplyFilters(IQueryable<ProductionBatch> query, ProductionBatchFilter? filter)
    {
        if (filter == null)
            return query;

        // Each id list drops batches whose column is null. An empty list matches no batch, since
        // Contains on it is never true.
        if (filter.Ids != null)
            query = query.Where(e => e.Id != null && filter.Ids.Contains(e.Id.Value));

        if (filter.PackingCenterLocationIds != null)
            query = query.Where(e => e.PackingCenterLocationId != null && filter.PackingCenterLocationIds.Contains(e.PackingCenterLocationId.Value));

        if (filter.EggProductionSystemIds != null)
            query = query.Where(e => e.EggProductionSystemId != null && filter.EggProductionSystemIds.Contains(e.EggProductionSystemId.Value));

        // Only the calendar day is compared.
        if (filter.ProductionDate != null)
            query = query.Where(e => e.ProductionDate.Date == filter.ProductionDate.Value.Date);

        // A null, empty or whitespace-only trade lot code is ignored. Otherwise the stored code
        // must equal it, with no partial matching.
        if (!string.IsNullOrWhiteSpace(filter.TradeLotCode))
            query = query.Where(e => e.TradeLotCode == filter.TradeLotCode);

        return query;
    }
}
