/*
 * Narrows location queries through many optional conditions, each skipped when null and combined
 * with AND when set. Some conditions read the location itself, some its type, and one its parent's
 * type.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Locations are searched by code or name and listed by name. The type flags of the filter
/// (ProducesEggs, HasStock, IsRoot) are read from the location's type.
/// </summary>
public class DBLocationRepository : DBBaseEntityRepository<Location, LocationFilter>, ILocationRepository
{
    public DBLocationRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Code, e => e.Name];
        DefaultOrder = [new(e => e.Name)];
    }

    protected override IQueryable<Location> ApplyFilters(IQueryable<Location> query, LocationFilter? filter)
    {
        if (filter == null)
            return query;

        // Ids keeps only listed locations, while ExcludedIds keeps unlisted ones and those with no
        // id.
        if (filter.Ids != null)
            query = query.Where(e => e.Id != null && filter.Ids.Contains(e.Id.Value));

        if (filter.ExcludedIds != null)
            query = query.Where(e => e.Id == null || !filter.ExcludedIds.Contains(e.Id.Value));

        if (filter.ParentId != null)
            query = query.Where(e => e.ParentId == filter.ParentId);

        // TypeIds drops untyped locations, but ExcludedTypeIds keeps them: ExcludedTypeIds [3]
        // keeps a type-5 location and an untyped one.
        if (filter.TypeIds != null)
            query = query.Where(e => e.TypeId != null && filter.TypeIds.Contains(e.TypeId.Value));

        if (filter.ExcludedTypeIds != null)
            query = query.Where(e => e.TypeId == null || !filter.ExcludedTypeIds.Contains(e.TypeId.Value));

        // The three type flags drop an untyped location whether they ask for true or false.
        // InEggHouse below differs: its false value also matches locations with no parent or an
        // untyped parent, because the whole condition is compared as one boolean.
        if (filter.ProducesEggs != null)
            query = query.Where(e => e.Type != null && e.Type.ProducesEggs == filter.ProducesEggs);

        if (filter.HasStock != null)
            query = query.Where(e => e.Type != null && e.Type.HasStock == filter.HasStock);

        if (filter.IsRoot != null)
            query = query.Where(e => e.Type != null && e.Type.IsRoot == filter.IsRoot);

        // These flags, down to IsVirtual, compare the location's own columns, so untyped locations
        // still take part.
        if (filter.CanReceiveEggs != null)
            query = query.Where(e => e.CanReceiveEggs == filter.CanReceiveEggs);

        if (filter.CanStoreFinishedProducts != null)
            query = query.Where(e => e.CanStoreFinishedProducts == filter.CanStoreFinishedProducts);

        if (filter.CanSupplyProductionComponents != null)
            query = query.Where(e => e.CanSupplyProductionComponents == filter.CanSupplyProductionComponents);

        if (filter.IsActive != null)
            query = query.Where(e => e.IsActive == filter.IsActive);

        if (filter.IsVirtual != null)
            query = query.Where(e => e.IsVirtual == filter.IsVirtual);

        // An egg house is a location placed under an egg-producing site.
        if (filter.InEggHouse != null)
            query = query.Where(e => (e.Parent != null && e.Parent.Type != null && e.Parent.Type.ProducesEggs) == filter.InEggHouse);

        return query;
    }
}
