/*
 * Declares the contract for ProductHandlingUnitTypeMapping records: lookup by Guid, searchable and
 * filterable lists, change-since reads, paged search, and add, update and delete.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IProductHandlingUnitTypeMappingService
{
    Task<ProductHandlingUnitTypeMapping> FindByIdAsync(Guid seriesId, string[] includes = null);
    Task<List<ProductHandlingUnitTypeMapping>> GetAllAsync(string search = null, ProductHandlingUnitTypeMappingFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<List<ProductHandlingUnitTypeMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Page number and page size are required. This paged read takes search text and includes but
    /// no filter, unlike GetAllAsync.
    /// </summary>
    Task<PaginatedResult<ProductHandlingUnitTypeMapping>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    /// <summary>
    /// Delete returns a bool, while add and update return a Guid.
    /// </summary>
    Task<bool> DeleteAsync(ProductHandlingUnitTypeMapping entity);
    Task<Guid> AddAsync(ProductHandlingUnitTypeMapping entity);
    Task<Guid> UpdateAsync(ProductHandlingUnitTypeMapping entity);

}
