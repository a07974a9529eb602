/*
 * Reads and filters HandlingUnit records through the generic base repository, and finds the
 * highest counter already used for a series, location and day.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Bralebex.Persistence.Repositories;
using Bralebex.Persistence.Interfaces;

using Bralebex.Persistence.EFCore.DbContexts;

using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace Bralebex.Persistence.Repositories;

public class DBHandlingUnitRepository : DBBaseEntityRepository<HandlingUnit, HandlingUnitFilter>, IHandlingUnitRepository
{
    public DBHandlingUnitRepository(AppDbContext dbContext)
            : base(dbContext)
    {
        SearchFields = [];
    }

    protected override IQueryable<HandlingUnit> ApplyFilters(IQueryable<HandlingUnit> query, HandlingUnitFilter filter)
    {
        if (filter == null) return query;
        // Each criterion that is set adds a Where, so the criteria combine with AND.
        // Whitespace-only strings are skipped, and LabelCodeSearch matches a substring of
        // HandlingUnitIdentifier.
        if (filter.SeriesId != null)
        {
            query = query.Where(p => p.SeriesId == filter.SeriesId);
        }
        if (!string.IsNullOrWhiteSpace(filter.HandlingUnitIdentifier))
        {
            query = query.Where(p => p.HandlingUnitIdentifier == filter.HandlingUnitIdentifier);
        }
        if (!string.IsNullOrWhiteSpace(filter.LabelCodeSearch))
        {
            query = query.Where(p => p.HandlingUnitIdentifier.Contains(filter.LabelCodeSearch));
        }
        return query;
    }
        public async Task<int> GetLastCounterAsync(
            Series series,
            Location location,
            DateTime date)
        {
            // Only the date part is compared, so the time of day is ignored. Casting to int? makes
            // MaxAsync yield null when no rows match, so counters 3 and 7 return 7 and no rows
            // return 0.
            var max = await _dbSet
                .Where(d =>
                    d.SeriesCode == series.Code &&
                    d.LocationCode == location.Code &&
                    d.Date.Date == date.Date)
                .MaxAsync(d => (int?)d.Counter);

            return max ?? 0;
        }
}
