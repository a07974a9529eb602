/*
 * Contract for customer records: lookups by id, code or VAT number, filtered lists and pages,
 * first, last, next and previous navigation under optional ordering, and single or batch saving
 * plus delete.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface ICustomerService
{
	Task<Customer> FindByIdAsync(Guid seriesId, string[] includes = null);
	Task<Customer> FindByCodeAsync(string code, string[] includes = null);
	Task<Customer> FindByVatNumberAsync(string vatNumber, string[] includes = null);
	Task<List<Customer>> GetAllAsync(string search = null, CustomerFilter filter = null, string[] includes = null, bool includeDeleted = false);
	/// <summary>
	/// The page is chosen by pageNumber and pageSize. Search, the CustomerFilter, ordering and
	/// includes are optional and default to null.
	/// </summary>
	Task<PaginatedResult<Customer>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, CustomerFilter filter = null, List<OrderCriterion<Customer>> orderCriteria = null, string[] includes = null);
	Task<Customer> GetFirstAsync(List<OrderCriterion<Customer>> orderCriteria = null, string[] includes = null);
	Task<Customer> GetLastAsync(List<OrderCriterion<Customer>> orderCriteria = null, string[] includes = null);
	/// <summary>
	/// Navigation members take the current customer's id, so the neighbouring record is requested
	/// relative to that record.
	/// </summary>
	Task<Customer> GetNextAsync(Guid currentId, List<OrderCriterion<Customer>> orderCriteria = null, string[] includes = null);
	Task<Customer> GetPreviousAsync(Guid currentId, List<OrderCriterion<Customer>> orderCriteria = null, string[] includes = null);
	Task<Guid> AddAsync(Customer customer);
	Task<Guid> UpdateAsync(Customer customer);
	Task<Guid> SaveAsync(Customer customer);
	/// <summary>
	/// Batch counterpart of SaveAsync: takes a list and returns one SaveManyResult for the whole
	/// batch rather than a Guid per customer.
	/// </summary>
	Task<SaveManyResult> SaveManyAsync(List<Customer> customers);
	Task<bool> DeleteAsync(Customer customer);
}
