/*
 * Data access for products, built on the shared entity repository with product-specific search
 * fields, default ordering and filters. Three lookups find a single product through its supplier
 * links or packagings, using untracked queries. Navigation loading through LoadIncludes runs as a
 * separate step, only after a product is found and only when includes are given. ApplyFilters
 * narrows a product query one condition at a time, skipping any filter property left null.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Bralebex.Persistence.Util;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Linq.Expressions;

namespace Bralebex.Persistence.Repositories;

public class DBProductRepository : DBBaseEntityRepository<Product, ProductFilter>, IProductRepository
{
    /// <summary>
    /// Name, GTIN and Reference are set as the search fields, and Reference is set as the default
    /// ordering.
    /// </summary>
    public DBProductRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Name,
            c => c.GTIN,
            c => c.Reference
        ];

        DefaultOrder =
        [
            new (p => p.Reference)
        ];
    }

    public async Task<Product?> FindBySupplierReferenceAsync(Guid supplierId, string reference,
        string[]? includes = null)
    {
        // A product matches when any of its supplier links has both this supplier and this
        // reference. No ordering is applied, so if several products match, the database decides
        // which one is returned.
        var entity = await _dbSet.AsNoTracking()
            .Where(entity => entity.ProductSuppliers
                .Any(ps => ps.SupplierId == supplierId && ps.SupplierReference == reference))
            .FirstOrDefaultAsync();

        if (entity is null)
        {
            return null;
        }

        if (includes is not null)
        {
            await LoadIncludes(entity, includes);
        }

        return entity;
    }

    public async Task<Product?> FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null)
    {
        var zeros14 = new string('0', 14);

        // Both sides are brought to 14 characters before comparing. Putting 14 zeros in front and
        // keeping the last 14 characters gives a left-pad that the query can translate. For
        // example, a stored "12345678" becomes "0000000000000012345678"; taking 14 characters from
        // index 8 gives "00000012345678". A search for "12345678" is padded by PadLeft to the same
        // value, so the two match. Stored values longer than 14 characters are compared by their
        // last 14 only.
        var entity = await _dbSet.AsNoTracking()
            .Where(entity => entity.ProductSuppliers.Any(ps =>
                ps.SupplierId == supplierId &&
                (zeros14 + ps.GTIN).Substring((zeros14 + ps.GTIN).Length - 14, 14) == gtin.PadLeft(14, '0')))
            .FirstOrDefaultAsync();

        if (entity is null)
        {
            return null;
        }

        if (includes is not null)
        {
            await LoadIncludes(entity, includes);
        }

        return entity;
    }

    public async Task<Product?> FindByPackagingGTINAsync(string gtin, string[]? includes = null)
    {
        var zeros14 = new string('0', 14);

        // Uses the same 14-character zero padding as the supplier GTIN lookup, but checks the
        // product's packagings and ignores the supplier.
        var entity = await _dbSet.AsNoTracking()
            .Where(entity => entity.ProductPackagings.Any(ps =>
                (zeros14 + ps.GTIN).Substring((zeros14 + ps.GTIN).Length - 14, 14) == gtin.PadLeft(14, '0'))
            ).FirstOrDefaultAsync();

        if (entity is null)
        {
            return null;
        }

        if (includes is not null)
        {
            await LoadIncludes(entity, includes);
        }

        return entity;
    }

    protected override IQueryable<Product> ApplyFilters(IQueryable<Product> query, ProductFilter filter)
    {
        // Replacing a null filter lets every check below read its properties without a null test.
        filter ??= new ProductFilter();

        if (filter.Ids is not null)
        {
            // Products with a null Id never pass. An empty Ids collection matches no product.
            query = query.Where(p => p.Id != null && filter.Ids.Contains(p.Id.Value));
        }

        if (filter.IsActive is not null)
        {
            query = query.Where(p => p.IsActive == filter.IsActive);
        }

        if (filter.EggGradeIds is not null)
        {
            query = query.Where(p => p.EggGradeId != null && filter.EggGradeIds.Contains(p.EggGradeId.Value));
        }

        if (filter.EggSizeIdsFilter is not null)
        {
            // The set comparison on egg sizes is handled by the shared helper, which receives the
            // mapping collection and the key to compare.
            query = ApplyCollectionSetFilter(
                query,
                filter.EggSizeIdsFilter,
                p => p.ProductEggSizeMappings,
                m => m.EggSizeId);
        }

        if (filter.EggDefectId is not null)
        {
            query = query.Where(p => p.EggDefectId == filter.EggDefectId);
        }

        if (filter.EggProductionSystemIds is not null)
        {
            query = query.Where(p =>
                p.EggProductionSystemId != null && filter.EggProductionSystemIds.Contains(p.EggProductionSystemId.Value));
        }

        if (filter.ProductTypeIds is not null)
        {
            query = query.Where(p => p.ProductTypeId != null && filter.ProductTypeIds.Contains(p.ProductTypeId.Value));
        }

        if (filter.HasBOM is not null)
        {
            if (filter.HasBOM.Value)
            {
                query = query.Where(p => p.BOMs.Any());
            }
            else
            {
                query = query.Where(p => !p.BOMs.Any());
            }
        }

        if (filter.HasOperationalUOM is not null)
        {
            if (filter.HasOperationalUOM.Value)
            {
                query = query.Where(p => p.OperationalUOMId != null);
            }
            else
            {
                query = query.Where(p => p.OperationalUOMId == null);
            }
        }

        if (filter.HasProductPackaging is not null)
        {
            if (filter.HasProductPackaging.Value)
            {
                query = query.Where(p => p.ProductPackagings.Any());
            }
            else
            {
                query = query.Where(p => !p.ProductPackagings.Any());
            }
        }

        if (filter.HasGtin is not null)
        {
            if (filter.HasGtin.Value)
            {
                // Null, empty and whitespace-only GTINs all count as having no GTIN.
                query = query.Where(p => !string.IsNullOrWhiteSpace(p.GTIN));
            }
            else
            {
                query = query.Where(p => string.IsNullOrWhiteSpace(p.GTIN));
            }
        }

        if (filter.HasStock is not null)
        {
            // Stock is computed by a subquery composed into the same query, so no ids are loaded
            // into memory. Products with zero or negative total stock, or with no stock row, count
            // as having no stock.
            var productIdsWithStock = InventoryQueryUtil
                .CurrentStockByProductQuery(_dbContext)
                .Where(s => s.TotalStock > 0)
                .Select(s => s.ProductId);

            query = filter.HasStock.Value
                ? query.Where(p =>
                    p.Id != null && productIdsWithStock.Contains((Guid)p.Id))
                : query.Where(p =>
                    p.Id != null && !productIdsWithStock.Contains((Guid)p.Id));
        }

        // An empty exclusion list is skipped. A non-empty one also drops products whose Id is
        // null.
        if (filter.ExcludedIds is not null && filter.ExcludedIds.Count > 0)
        {
            query = query.Where(p =>
                p.Id != null &&
                !filter.ExcludedIds.Contains(p.Id.Value));
        }

        if (filter.CanBePurchased is not null)
        {
            query = query.Where(p => p.CanBePurchased == filter.CanBePurchased.Value);
        }

        if (filter.CanBeSold is not null)
        {
            query = query.Where(p => p.CanBeSold == filter.CanBeSold.Value);
        }

        if (filter.HasDefect is not null)
        {
            if (filter.HasDefect.Value)
            {
                query = query.Where(p => p.EggDefectId != null);
            }
            else
            {
                query = query.Where(p => p.EggDefectId == null);
            }
        }

        if (filter.BOMRequiredProductTypeIds?.Count > 0)
        {
            // Only products whose type is in the list must have at least one BOM. Products of any
            // other type pass unchanged.
            query = query.Where(p =>
                !filter.BOMRequiredProductTypeIds.Contains((Guid)p.ProductTypeId!) || p.BOMs.Any());
        }

        if (filter.HasMinimumStock is not null)
        {
            if (filter.HasMinimumStock is true)
            {
                // A product counts as having a minimum stock when at least one location setting
                // has a minimum above zero. Settings with zero do not count.
                query = query.Where(p => p.ProductLocationStockSettings.Any(x => x.MinimumStock > 0));
            }
            else
            {
                query = query.Where(p => !p.ProductLocationStockSettings.Any(x => x.MinimumStock > 0));
            }
        }
        
        return query;
    }
}
