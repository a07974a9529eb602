/*
 * Declares the contract for Location entities: lookup by Guid, virtual locations for one egg
 * grader, searchable lists, change-since reads, paged results, navigation to first, last, next and
 * previous, and add, update, save and delete.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface ILocationService
{
    Task<Location> FindByIdAsync(Guid id, string[] includes = null);
    /// <summary>
    /// Takes an egg grader Guid and returns a list of locations, with an optional includes array.
    /// </summary>
    Task<List<Location>> GetVirtualForEggGraderAsync(Guid eggGraderId, string[] includes = null);

    Task<List<Location>> GetAllAsync(string search = null, LocationFilter filter = null, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Unlike GetAllAsync and GetPaginatedAsync, this change-since read takes no LocationFilter.
    /// </summary>
    Task<List<Location>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Page number and page size are required. Search, filter and includes default to null.
    /// </summary>
    Task<PaginatedResult<Location>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, LocationFilter filter = null, string[] includes = null);

    Task<Location> GetFirstAsync(List<OrderCriterion<Location>> orderCriteria = null, string[] includes = null);
    Task<Location> GetLastAsync(List<OrderCriterion<Location>> orderCriteria = null, string[] includes = null);
    Task<Location> GetNextAsync(Guid currentId, List<OrderCriterion<Location>> orderCriteria = null, string[] includes = null);
    /// <summary>
    /// Previous, like next, is anchored on the current record's Guid. Its ordering list may be
    /// null.
    /// </summary>
    Task<Location> GetPreviousAsync(Guid currentId, List<OrderCriterion<Location>> orderCriteria = null, string[] includes = null);

    Task<Guid> AddAsync(Location location);
    Task<Guid> UpdateAsync(Location location);
    Task<Guid> SaveAsync(Location location);
    Task<bool> DeleteAsync(Location location);
}
