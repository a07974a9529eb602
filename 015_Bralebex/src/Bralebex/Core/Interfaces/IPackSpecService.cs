/*
 * Declares the contract for PackSpec entities: lookup by Guid or code, full and change-since
 * lists, paged search, navigation to first, last, next and previous under an optional ordering,
 * and add, update, save and delete.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;


namespace Bralebex.Core.Interfaces;

public interface IPackSpecService
{

    Task<PackSpec> FindByIdAsync(Guid id, string[] includes = null);
    /// <summary>
    /// Looks up by a string code rather than a Guid, taking the same optional includes array as
    /// FindByIdAsync.
    /// </summary>
    Task<PackSpec> FindByCodeAsync(string code, string[] includes = null);
    Task<List<PackSpec>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<PackSpec>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Page number and page size are required ints. Search and includes default to null, and the
    /// page is wrapped in PaginatedResult.
    /// </summary>
    Task<PaginatedResult<PackSpec>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    /// <summary>
    /// The ordering is a list of OrderCriterion typed to PackSpec. Next and previous also take the
    /// current record's Guid.
    /// </summary>
    Task<PackSpec> GetFirstAsync(List<OrderCriterion<PackSpec>> orderCriteria = null, string[] includes = null);
    Task<PackSpec> GetLastAsync(List<OrderCriterion<PackSpec>> orderCriteria = null, string[] includes = null);
    Task<PackSpec> GetNextAsync(Guid currentId, List<OrderCriterion<PackSpec>> orderCriteria = null, string[] includes = null);
    Task<PackSpec> GetPreviousAsync(Guid currentId, List<OrderCriterion<PackSpec>> orderCriteria = null, string[] includes = null);
    Task<Guid> AddAsync(PackSpec packSpec);
    Task<Guid> UpdateAsync(PackSpec packSpec);
    Task<Guid> SaveAsync(PackSpec packSpec);
    /// <summary>
    /// Delete returns a bool, while the three other writes return a Guid.
    /// </summary>
    Task<bool> DeleteAsync(PackSpec packSpec);

}
