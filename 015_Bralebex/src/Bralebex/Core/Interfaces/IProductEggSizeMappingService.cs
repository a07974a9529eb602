/*
 * Declares the contract for ProductEggSizeMapping records: searchable and filterable lists,
 * change-since reads, lookup by Guid, the mappings for one product Guid, and add, update and
 * delete.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Core.Interfaces;

public interface IProductEggSizeMappingService
{
    Task<List<ProductEggSizeMapping>> GetAllAsync(string search = null, ProductEggSizeMappingFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<List<ProductEggSizeMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<ProductEggSizeMapping> FindByIdAsync(Guid id, string[] includes = null);
    /// <summary>
    /// Takes a product Guid and returns every matching mapping as a list, with an optional includes
    /// array.
    /// </summary>
    Task<List<ProductEggSizeMapping>> GetByProductIdAsync(Guid productId, string[] includes = null);
    Task<Guid> AddAsync(ProductEggSizeMapping ProductEggSizeMapping);
    Task<Guid> UpdateAsync(ProductEggSizeMapping ProductEggSizeMapping);
    /// <summary>
    /// Delete returns a bool, while add and update return a Guid. There is no save method here.
    /// </summary>
    Task<bool> DeleteAsync(ProductEggSizeMapping ProductEggSizeMapping);
}
