/*
 * Declares role data access. It covers lookup by id, a filtered list, a changed-since list and
 * paging. It also offers first, last, next and previous navigation under optional ordering
 * criteria. Writes come as separate add, update and save calls, each returning a Guid, while
 * delete answers with a bool.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IRoleService
{
    Task<Role> FindByIdAsync(Guid roleId, string[]? includes = null);
    Task<List<Role>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<List<Role>> GetAllAsync(string? search = null, RoleFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Role>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, RoleFilter? filter = null, string[]? includes = null);
    Task<Role> GetFirstAsync(List<OrderCriterion<Role>>? orderCriteria = null, string[]? includes = null);
    Task<Role> GetLastAsync(List<OrderCriterion<Role>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Next and previous take the current role's id as the anchor and receive the same optional
    /// ordering criteria as first and last.
    /// </summary>
    Task<Role> GetNextAsync(Guid currentId, List<OrderCriterion<Role>>? orderCriteria = null, string[]? includes = null);
    Task<Role> GetPreviousAsync(Guid currentId, List<OrderCriterion<Role>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(Role role);
    Task<Guid> UpdateAsync(Role role);
    Task<Guid> SaveAsync(Role role);
    Task<bool> DeleteAsync(Role role);
}
