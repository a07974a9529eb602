/*
 * Narrows a Lot query by a LotFilter. Each criterion that is set adds one Where clause, so a lot
 * must meet all of them together. A criterion that is unset leaves the query as it is: null, or
 * null or whitespace for strings. The constructor sets Code and EggProducerCode as the lot search
 * fields.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

public class DBLotRepository : DBBaseEntityRepository<Lot, LotFilter>, ILotRepository
{
    public DBLotRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [l => l.Code, l => l.EggProducerCode];
    }

    protected override IQueryable<Lot> ApplyFilters(IQueryable<Lot> query, LotFilter? filter)
    {
        if (filter == null)
        {
            // A null filter means no criteria, so the query comes back unchanged.
            return query;
        }

        if (filter.LotTypeIds != null)
        {
            // A LotTypeIds list that is not null but empty matches no lot at all. Lots without a
            // LotTypeId are dropped whenever this filter is set.
            query = query.Where(p => p.LotTypeId != null && filter.LotTypeIds.Contains(p.LotTypeId.Value));
        }
        if (filter.SeriesId != null)
        {
            query = query.Where(p => p.SeriesId == filter.SeriesId);
        }
        if (filter.ProductId != null)
        {
            query = query.Where(p => p.ProductId == filter.ProductId);
        }
        if (filter.PackingCenterLocationId != null)
        {
            query = query.Where(p => p.PackingCenterLocationId == filter.PackingCenterLocationId);
        }

        if (filter.ProductionDate != null)
        {
            // Only calendar days are compared. A lot produced at 14:30 on a day matches a filter
            // value with any time on that same day. Lots with no production date drop out.
            query = query.Where(p => p.ProductionDate != null && p.ProductionDate.Value.Date == filter.ProductionDate.Value.Date);
        }

        if (!string.IsNullOrWhiteSpace(filter.EggProducerCode))
        {
            query = query.Where(p => p.EggProducerCode == filter.EggProducerCode);
        }
        if (!string.IsNullOrWhiteSpace(filter.Code))
        {
            query = query.Where(p => p.Code == filter.Code);
        }
        if (!string.IsNullOrWhiteSpace(filter.CodeSearch))
        {
            // This is a substring match, unlike the exact Code match above. If both are set, a lot
            // must pass both.
            query = query.Where(p => p.Code.Contains(filter.CodeSearch));
        }
        if (filter.SequenceNumber != null)
        {
            query = query.Where(p => p.SequenceNumber == filter.SequenceNumber);
        }
        if (filter.TradeLotId != null)
        {
            query = query.Where(p => p.TradeLotId == filter.TradeLotId);
        }
        if (!string.IsNullOrWhiteSpace(filter.TradeLotCode))
        {
            // Lots with no trade lot are excluded by this filter and by the substring filter
            // below.
            query = query.Where(p => p.TradeLot != null && p.TradeLot.Code == filter.TradeLotCode);
        }
        if (!string.IsNullOrWhiteSpace(filter.TradeLotCodeSearch))
        {
            query = query.Where(p => p.TradeLot != null && p.TradeLot.Code.Contains(filter.TradeLotCodeSearch));
        }

        return query;
    }
}
