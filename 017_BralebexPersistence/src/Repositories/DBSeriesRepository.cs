/*
 * Narrows series queries by two optional flags, active and offline. Each flag is skipped when
 * null, and the two combine with AND when both are set.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Series are searched by code or name and listed by code.
/// </summary>
public class DBSeriesRepository : DBBaseEntityRepository<Series, SeriesFilter>, ISeriesRepository
{
    public DBSeriesRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Code, e => e.Name];
        DefaultOrder = [new(e => e.Code)];
    }

    protected override IQueryable<Series> ApplyFilters(IQueryable<Series> query, SeriesFilter? filter)
    {
        if (filter == null)
            return query;

        if (filter.IsActive != null)
            query = query.Where(e => e.IsActive == filter.IsActive);

        // IsActive true with IsOffline true keeps only active series marked offline. IsOffline
        // alone keeps series of either activity state.
        if (filter.IsOffline != null)
            query = query.Where(e => e.IsOffline == filter.IsOffline);

        return query;
    }
}
