/*
 * Declares the contract for Employee entities: lookup by Guid or by code, full and change-since
 * lists, paged search, and record navigation. Writes come as add, update, save, a batch save and
 * delete.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IEmployeeService
{
    Task<Employee> FindByIdAsync(Guid seriesId, string[] includes = null);
    /// <summary>
    /// Looks up by a string code rather than a Guid, with the same optional includes array as
    /// FindByIdAsync.
    /// </summary>
    Task<Employee> FindByCodeAsync(string code, string[] includes = null);
    Task<List<Employee>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<List<Employee>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Employee>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    /// <summary>
    /// Navigation methods share one pattern: an optional list of OrderCriterion typed to Employee
    /// and optional includes. Next and previous also need the current record's Guid.
    /// </summary>
    Task<Employee> GetFirstAsync(List<OrderCriterion<Employee>> orderCriteria = null, string[] includes = null);
    Task<Employee> GetLastAsync(List<OrderCriterion<Employee>> orderCriteria = null, string[] includes = null);
    Task<Employee> GetNextAsync(Guid currentId, List<OrderCriterion<Employee>> orderCriteria = null, string[] includes = null);
    Task<Employee> GetPreviousAsync(Guid currentId, List<OrderCriterion<Employee>> orderCriteria = null, string[] includes = null);
    Task<Guid> AddAsync(Employee employee);
    Task<Guid> UpdateAsync(Employee employee);
    Task<Guid> SaveAsync(Employee employee);
    /// <summary>
    /// Takes a whole list of employees at once and returns a SaveManyResult rather than a single
    /// Guid.
    /// </summary>
    Task<SaveManyResult> SaveManyAsync(List<Employee> employees);
    Task<bool> DeleteAsync(Employee employee);

}
