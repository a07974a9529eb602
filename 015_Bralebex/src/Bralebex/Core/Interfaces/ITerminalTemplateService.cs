/*
 * Declares terminal template access. It covers a nullable lookup by id, full and changed-since
 * lists, paging by search text, and first, last, next and previous navigation under optional
 * ordering criteria. It also provides add, update, save and delete, where delete returns a bool.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface ITerminalTemplateService
{
    /// <summary>
    /// The result is declared nullable, so callers must handle an unknown id, whereas the
    /// navigation calls are declared non-nullable.
    /// </summary>
    Task<TerminalTemplate?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<TerminalTemplate>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<TerminalTemplate>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Paging here accepts only a search string, with no filter object.
    /// </summary>
    Task<PaginatedResult<TerminalTemplate>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<TerminalTemplate> GetFirstAsync(List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null);
    Task<TerminalTemplate> GetLastAsync(List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null);
    Task<TerminalTemplate> GetNextAsync(Guid currentId, List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null);
    Task<TerminalTemplate> GetPreviousAsync(Guid currentId, List<OrderCriterion<TerminalTemplate>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(TerminalTemplate terminalTemplate);
    Task<Guid> UpdateAsync(TerminalTemplate terminalTemplate);
    Task<Guid> SaveAsync(TerminalTemplate terminalTemplate);
    Task<bool> DeleteAsync(TerminalTemplate terminalTemplate);
}
