/*
 * Declares the contract for HandlingUnitType entities: lookup by Guid, full and change-since
 * lists, paged search, navigation to first, last, next and previous, and add, update, save and
 * delete.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IHandlingUnitTypeService
{
    Task<HandlingUnitType> FindByIdAsync(Guid seriesId, string[] includes = null);
    Task<List<HandlingUnitType>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<HandlingUnitType>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Page number and page size are required. Search and includes are optional, and there is no
    /// filter or includeDeleted parameter.
    /// </summary>
    Task<PaginatedResult<HandlingUnitType>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    /// <summary>
    /// Delete returns a bool, while add, update and save each return a Guid.
    /// </summary>
    Task<bool> DeleteAsync(HandlingUnitType entity);
    Task<HandlingUnitType> GetFirstAsync(List<OrderCriterion<HandlingUnitType>> orderCriteria = null, string[] includes = null);
    Task<HandlingUnitType> GetLastAsync(List<OrderCriterion<HandlingUnitType>> orderCriteria = null, string[] includes = null);
    /// <summary>
    /// Next and previous take the current record's Guid plus the same optional ordering list used
    /// by first and last.
    /// </summary>
    Task<HandlingUnitType> GetNextAsync(Guid currentId, List<OrderCriterion<HandlingUnitType>> orderCriteria = null, string[] includes = null);
    Task<HandlingUnitType> GetPreviousAsync(Guid currentId, List<OrderCriterion<HandlingUnitType>> orderCriteria = null, string[] includes = null);
    Task<Guid> AddAsync(HandlingUnitType entity);
    Task<Guid> UpdateAsync(HandlingUnitType entity);
    Task<Guid> SaveAsync(HandlingUnitType entity);

}
