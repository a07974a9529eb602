/*
 * Contract for reading and persisting products. It covers lookups by id, reference, barcode and
 * supplier or packaging GTIN, filtered lists, paging, and first/last/next/previous navigation
 * under caller-supplied order criteria. Add, update, save and delete return ids or flags. The two
 * raw-egg defect helpers are default interface methods that build a ProductFilter and pass it to
 * GetAllAsync. An implementer therefore gets them without extra code, and their results follow
 * whatever filtering and ordering its GetAllAsync applies.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IProductService
{
    Task<Product?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<Product>?> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null,bool includeDeleted=false);
    Task<Product?> FindByReferenceAsync(string reference, string[]? includes = null);
    Task<Product?> FindByBarcodeAsync(string barcode, string[]? includes = null);
    Task<Product?> FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null);
    Task<Product?> FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null);
    Task<Product?> FindByPackagingGTINAsync(string gtin, string[]? includes = null);
    Task<List<Product>?> GetAllAsync(string? search = null, ProductFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Product>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, ProductFilter? filter = null, string[]? includes = null);
    Task<Product?> GetFirstAsync(List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null);
    Task<Product?> GetLastAsync(List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null);
    Task<Product?> GetNextAsync(Guid currentId, List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null);
    Task<Product?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(Product product);
    Task<Guid> UpdateAsync(Product product);
    Task<Guid> SaveAsync(Product product);
    Task<SaveManyResult> SaveManyAsync(List<Product> product);
    Task<bool> DeleteAsync(Product product);
    
     /// <summary>
     /// Takes the first element of the filtered list, or null when the list is empty. Which product
     /// counts as first depends on the order GetAllAsync returns.
     /// </summary>
     async Task<Product?> FindRawEggProductWithDefectAsync(Guid eggProductionSystemId, Guid eggDefectId, string[]? includes = null)
     {

        return (await GetRawEggProductsWithDefectAsync(eggProductionSystemId, eggDefectId, includes)).FirstOrDefault();
    }

    async Task<List<Product>?> GetRawEggProductsWithDefectAsync(Guid? eggProductionSystemId = null, Guid? eggDefectId = null, string[]? includes = null)
    {
        // Always requires active products that have a defect and are of type ProductType.RawEggId.
        // The production system list is set only when an id is given and is otherwise left null.
        // The defect id is passed through unchanged, including null.
        var filter = new ProductFilter
        {
            IsActive = true,
            EggProductionSystemIds = eggProductionSystemId.HasValue ? [eggProductionSystemId.Value] : null,
            HasDefect = true,
            EggDefectId = eggDefectId,
            ProductTypeIds = [ProductType.RawEggId]
        };

        // Named arguments leave search at its default, so only the filter and the includes reach
        // the implementation.
        return await GetAllAsync(filter: filter, includes: includes);
    }
}
