/*
 * Declares series data access. It covers lookups by id or by code, a filtered list, a
 * changed-since list and paging. It also offers first, last, next and previous navigation under
 * optional ordering criteria. Add, update and save each return a Guid, and delete returns a bool.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface ISeriesService
{
    Task<Series> FindByIdAsync(Guid seriesId, string[]? includes = null);
    Task<Series> FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Series>> GetAllAsync(string? search = null, SeriesFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// Like GetAllAsync, this call takes an includeDeleted flag; the paged and navigation calls
    /// have no such flag.
    /// </summary>
    Task<List<Series>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Series>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, SeriesFilter? filter = null, string[]? includes = null);
    Task<Series> GetFirstAsync(List<OrderCriterion<Series>>? orderCriteria = null, string[]? includes = null);
    Task<Series> GetLastAsync(List<OrderCriterion<Series>>? orderCriteria = null, string[]? includes = null);
    /// <summary>
    /// Navigation is anchored on the current series' id, with the optional ordering criteria passed
    /// alongside it.
    /// </summary>
    Task<Series> GetNextAsync(Guid currentId, List<OrderCriterion<Series>>? orderCriteria = null, string[]? includes = null);
    Task<Series> GetPreviousAsync(Guid currentId, List<OrderCriterion<Series>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(Series series);
    Task<Guid> UpdateAsync(Series series);
    Task<Guid> SaveAsync(Series vehicle);
    Task<bool> DeleteAsync(Series series);
}
