/*
 * Contract for driver records: lookups by id or code, full and updated-since lists, pages,
 * navigation under optional ordering, and add, update, save, delete and batch save.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IDriverService
{
	Task<Driver> FindByIdAsync(Guid seriesId, string[] includes = null);
	Task<Driver> FindByCodeAsync(string code, string[] includes = null);
	Task<List<Driver>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
	/// <summary>
	/// Takes the DateTime to compare against, with includes and includeDeleted optional.
	/// </summary>
	Task<List<Driver>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
	/// <summary>
	/// Beyond page number and size, only a search string and includes are accepted, with no filter
	/// or ordering parameters.
	/// </summary>
	Task<PaginatedResult<Driver>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
	Task<Driver> GetFirstAsync(List<OrderCriterion<Driver>> orderCriteria = null, string[] includes = null);
	Task<Driver> GetLastAsync(List<OrderCriterion<Driver>> orderCriteria = null, string[] includes = null);
	/// <summary>
	/// Navigation takes the current driver's id plus the same optional ordering criteria as first
	/// and last.
	/// </summary>
	Task<Driver> GetNextAsync(Guid currentId, List<OrderCriterion<Driver>> orderCriteria = null, string[] includes = null);
	Task<Driver> GetPreviousAsync(Guid currentId, List<OrderCriterion<Driver>> orderCriteria = null, string[] includes = null);
	Task<Guid> AddAsync(Driver driver);
	Task<Guid> UpdateAsync(Driver driver);
	Task<Guid> SaveAsync(Driver driver);
	Task<bool> DeleteAsync(Driver driver);
	/// <summary>
	/// Batch save over a list of drivers, returning a single SaveManyResult.
	/// </summary>
	Task<SaveManyResult> SaveManyAsync(List<Driver> drivers);
}
