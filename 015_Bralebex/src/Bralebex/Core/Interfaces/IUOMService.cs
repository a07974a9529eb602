/*
 * Declares UOM data access. It covers lookup by id, filtered and changed-since lists, paging, and
 * a nullable lookup of the system base unit. It also offers first, last, next and previous
 * navigation, plus add, update, save and delete. Unlike the other navigation contracts here, each
 * navigation call also takes a UomFilter ahead of the ordering criteria.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IUOMService
{
    Task<UOM> FindByIdAsync(Guid uomId, string[]? includes = null);
    Task<List<UOM>> GetAllAsync(string? search = null, UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// The changed-since query accepts a UomFilter as well, just as GetAllAsync does.
    /// </summary>
    Task<List<UOM>> GetUpdatedSinceAsync(DateTime dateTime, UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<UOM>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, UomFilter? filter = null, string[]? includes = null);
    /// <summary>
    /// Takes no key or filter and is declared to return a single unit or null.
    /// </summary>
    Task<UOM?> GetSystemBaseUnitAsync(string[]? includes = null);
    Task<UOM> GetFirstAsync(UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null);
    Task<UOM> GetLastAsync(UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null);
    Task<UOM> GetNextAsync(Guid currentId, UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null);
    Task<UOM> GetPreviousAsync(Guid currentId, UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(UOM uom);
    Task<Guid> UpdateAsync(UOM uom);
    Task<Guid> SaveAsync(UOM uom);
    Task<bool> DeleteAsync(UOM uom);
}
