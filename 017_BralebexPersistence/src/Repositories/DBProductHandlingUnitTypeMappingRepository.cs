/*
 * Stores ProductHandlingUnitTypeMapping records through the generic base repository and narrows
 * queries by product and handling unit type through a ProductHandlingUnitTypeMappingFilter.
 */
using System.Linq;
using Bralebex.Persistence.Repositories;
using Bralebex.Persistence.Interfaces;

using Bralebex.Persistence.EFCore.DbContexts;

using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace Bralebex.Persistence.Repositories;

public class DBProductHandlingUnitTypeMappingRepository : DBBaseEntityRepository<ProductHandlingUnitTypeMapping, ProductHandlingUnitTypeMappingFilter>, IProductHandlingUnitTypeMappingRepository
{
    /// <summary>
    /// Sets no search fields or default order of its own.
    /// </summary>
    public DBProductHandlingUnitTypeMappingRepository(AppDbContext dbContext)
            : base(dbContext)
    {
    }

    protected override IQueryable<ProductHandlingUnitTypeMapping> ApplyFilters(IQueryable<ProductHandlingUnitTypeMapping> query, ProductHandlingUnitTypeMappingFilter filter)
    {
        // A null filter returns the query unfiltered. Each non-null id adds a Where, so giving
        // both ids keeps only mappings that match both the product and the type.
        if (filter == null) return query;
        if (filter.ProductId != null)
        {
            query = query.Where(p => p.ProductId == filter.ProductId);
        }
        if (filter.HandlingUnitTypeId != null)
        {
            query = query.Where(p => p.HandlingUnitTypeId == filter.HandlingUnitTypeId);
        }
        return query;
    }
}
