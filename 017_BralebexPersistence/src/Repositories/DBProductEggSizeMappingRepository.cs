/*
 * Narrows product egg size mapping queries by an optional product id and an optional egg size id.
 * Each is compared for equality and skipped when null.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Product egg size mappings have no text search fields and are filtered by product and size.
/// </summary>
public class DBProductEggSizeMappingRepository : DBBaseEntityRepository<ProductEggSizeMapping, ProductEggSizeMappingFilter>, IProductEggSizeMappingRepository
{
    public DBProductEggSizeMappingRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }

    protected override IQueryable<ProductEggSizeMapping> ApplyFilters(IQueryable<ProductEggSizeMapping> query, ProductEggSizeMappingFilter? filter)
    {
        if (filter == null)
            return query;

        // Setting both ids narrows the result to the mappings of that one product and size pair.
        // Setting neither returns the query unchanged.
        if (filter.ProductId != null)
            query = query.Where(e => e.ProductId == filter.ProductId);

        if (filter.EggSizeId != null)
            query = query.Where(e => e.EggSizeId == filter.EggSizeId);

        return query;
    }
}
