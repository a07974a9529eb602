/*
 * Adds UomFilter handling to the unit repository's base search and ordering. Each filter field
 * that is set narrows the query with one more Where, so the fields that are set combine as AND,
 * and a null filter leaves the query unchanged.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Units are searched by name or abbreviation and listed by name.
/// </summary>
public class DBUOMRepository : DBBaseEntityRepository<UOM, UomFilter>, IUOMRepository
{
    public DBUOMRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Name, e => e.Abbreviation];
        DefaultOrder = [new(e => e.Name)];
    }

    protected override IQueryable<UOM> ApplyFilters(IQueryable<UOM> query, UomFilter? filter)
    {
        if (filter == null)
            return query;

        if (filter.IsActive != null)
            query = query.Where(e => e.IsActive == filter.IsActive);

        if (filter.UomType != null)
            query = query.Where(e => e.UomType == filter.UomType);

        // Rows with no Id stay in the result even when ExcludedIds is given. An empty ExcludedIds
        // list excludes nothing.
        if (filter.ExcludedIds != null)
            query = query.Where(e => e.Id == null || !filter.ExcludedIds.Contains(e.Id.Value));

        return query;
    }
}
