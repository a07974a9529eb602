/*
 * Declares terminal data access. It covers lookups by id or by code, a filtered list, a
 * changed-since list, paging and selection by terminal type code. It also offers first, last, next
 * and previous navigation under optional ordering criteria. Add, update and save each return a
 * Guid, and delete returns a bool.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface ITerminalService
{
    Task<Terminal> FindByIdAsync(Guid id, string[]? includes = null);
    Task<Terminal> FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Terminal>> GetAllAsync(string? search = null, TerminalFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<List<Terminal>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Terminal>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, TerminalFilter? filter = null, string[]? includes = null);
    /// <summary>
    /// Selects terminals by the code string of their terminal type rather than by a type Guid, with
    /// no filter or includeDeleted option.
    /// </summary>
    Task<List<Terminal>> GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes = null);
    Task<Terminal> GetFirstAsync(List<OrderCriterion<Terminal>>? orderCriteria = null, string[]? includes = null);
    Task<Terminal> GetLastAsync(List<OrderCriterion<Terminal>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Next and previous step from the terminal whose id is given, under the same optional ordering
    /// criteria as first and last.
    /// </summary>
    Task<Terminal> GetNextAsync(Guid currentId, List<OrderCriterion<Terminal>>? orderCriteria = null, string[]? includes = null);
    Task<Terminal> GetPreviousAsync(Guid currentId, List<OrderCriterion<Terminal>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(Terminal terminal);
    Task<Guid> UpdateAsync(Terminal terminal);
    Task<Guid> SaveAsync(Terminal terminal);
    Task<bool> DeleteAsync(Terminal terminal);
}
