/*
 * Declares supplier data access. It covers lookups by id or by code, a filtered list, a
 * changed-since list and paging. It also offers first, last, next and previous navigation under
 * optional ordering criteria. Writes go through SaveAsync for one supplier or SaveManyAsync for a
 * list, and there are no separate add or update calls.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface ISupplierService
{
    Task<Supplier> FindByIdAsync(Guid seriesId, string[]? includes = null);
    Task<Supplier> FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Supplier>> GetAllAsync(string? search = null, SupplierFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<Supplier>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Supplier>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, SupplierFilter? filter = null, string[]? includes = null);
    Task<Supplier> GetFirstAsync(List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null);
    Task<Supplier> GetLastAsync(List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null);
    Task<Supplier> GetNextAsync(Guid currentId, List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null);
    Task<Supplier> GetPreviousAsync(Guid currentId, List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> SaveAsync(Supplier supplier);
    /// <summary>
    /// Returns one SaveManyResult for the whole list rather than one Guid per supplier.
    /// </summary>
    Task<SaveManyResult> SaveManyAsync(List<Supplier> suppliers);
    /// <summary>
    /// Delete reports its outcome as a bool rather than an id.
    /// </summary>
    Task<bool> DeleteAsync(Supplier supplier);
}
