/*
 * Serves OfflineShipment entities, searchable by barcode, customer document reference and date and
 * ordered by descending number by default. ApplyFilters restricts by status codes and by origin
 * documents reached through the lines; GetCountAsync reuses it on an untracked query, and
 * GetMaxNumberAsync reads the highest shipment number.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace Bralebex.Persistence.Repositories;

public class DBOfflineShipmentRepository : DBBaseEntityRepository<OfflineShipment, OfflineShipmentFilter>, IOfflineShipmentRepository
{
    public DBOfflineShipmentRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            d => d.Barcode,
            d => d.CustomerDocumentReference,
            d => d.Date
        ];

        DefaultOrder =
        [
            new OrderCriterion<OfflineShipment>(d => d.Number, SortDirection.Descending)
        ];
    }

    protected override IQueryable<OfflineShipment> ApplyFilters(IQueryable<OfflineShipment> query, OfflineShipmentFilter filter)
    {
        // A null filter is replaced by an empty one, so the checks below find nothing to apply and
        // the query comes back unchanged.
        filter ??= new OfflineShipmentFilter();
        if (filter.OfflineShipmentStatusCodes is not null)
        {
            query = query.Where(p =>
                filter.OfflineShipmentStatusCodes.Contains(p.OfflineShipmentStatusCode));
        }

        if (filter.OriginDocumentIds is not null)
        {
            // A shipment matches when at least one of its lines has an origin document in the
            // list; lines without an origin never match.
            query = query.Where(d =>
                d.OfflineShipmentLines.Any(l =>
                    l.OriginDocumentId != null &&
                    filter.OriginDocumentIds.Contains(l.OriginDocumentId.Value)));
        }

        return query;
    }

    public async Task<int> GetCountAsync(OfflineShipmentFilter? filter = null, bool includeDeleted = false)
    {
        var query = _dbSet.AsNoTracking();

        if (filter is not null)
        {
            query = ApplyFilters(query, filter);
        }

        if (includeDeleted)
        {
            // IgnoreQueryFilters disables all global query filters on the entity, so
            // includeDeleted lifts every such filter, whatever it tests.
            query = query.IgnoreQueryFilters();
        }

        return await query.CountAsync();
    }

    /// <summary>
    /// Returns 0 when there are no shipments, so a caller adding 1 starts at 1.
    /// </summary>
    public async Task<int> GetMaxNumberAsync()
    {
        // The cast to int? makes MaxAsync yield null on an empty table instead of throwing.
        var maxNumber = await _dbSet.Select(d => (int?)d.Number).MaxAsync();
        return maxNumber ?? 0;
    }
}
