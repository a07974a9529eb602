/*
 * Contract for carrier records: lookups by id, code or VAT number, filtered lists and pages,
 * navigation to the first, last, next and previous record under caller-supplied ordering, and add,
 * update, save and delete.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface ICarrierService
{
	Task<Carrier> FindByIdAsync(Guid seriesId, string[] includes = null);
	Task<Carrier> FindByCodeAsync(string code, string[] includes = null);
	Task<Carrier> FindByVatNumberAsync(string vatNumber, string[] includes = null);
	Task<List<Carrier>> GetAllAsync(string search = null, CarrierFilter filter = null, string[] includes = null, bool includeDeleted = false);
	/// <summary>
	/// pageNumber and pageSize select one page; search, filter, orderCriteria and includes are
	/// optional and default to null.
	/// </summary>
	Task<PaginatedResult<Carrier>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, CarrierFilter filter = null, List<OrderCriterion<Carrier>> orderCriteria = null, string[] includes = null);
	Task<Carrier> GetFirstAsync(List<OrderCriterion<Carrier>> orderCriteria = null, string[] includes = null);
	Task<Carrier> GetLastAsync(List<OrderCriterion<Carrier>> orderCriteria = null, string[] includes = null);
	/// <summary>
	/// Next and previous take the current record's id and accept the same optional ordering
	/// criteria as first and last.
	/// </summary>
	Task<Carrier> GetNextAsync(Guid currentId, List<OrderCriterion<Carrier>> orderCriteria = null, string[] includes = null);
	Task<Carrier> GetPreviousAsync(Guid currentId, List<OrderCriterion<Carrier>> orderCriteria = null, string[] includes = null);
	/// <summary>
	/// Add, update and save each take one Carrier and return a Guid, while delete returns a bool.
	/// </summary>
	Task<Guid> AddAsync(Carrier customer);
	Task<Guid> UpdateAsync(Carrier customer);
	Task<Guid> SaveAsync(Carrier customer);
	Task<bool> DeleteAsync(Carrier customer);
}
