/*
 * Supplier access over the hub: search, paging, code and id lookups, stepping through an ordered
 * sequence, and single or bulk saves. The navigation methods turn each order criterion into a
 * SerializableOrderCriterion before the call, since the hub methods take that form, and pass null
 * through when no criteria are given. Writes return the hub's result without raising entity
 * events.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Client.Services;

public class ApiSupplierService : ISupplierService
{
    /// <summary>
    /// The only dependency; every method is one awaited hub call.
    /// </summary>
    private readonly IApiClient _apiClient;

    public ApiSupplierService(IApiClient apiCLient)
    {
        _apiClient = apiCLient;
    }

    public async Task<Supplier?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Supplier_FindByIdAsync(id, includes);
    }

    public async Task<Supplier?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.Supplier_FindByCodeAsync(code, includes);
    }

    public async Task<List<Supplier>?> GetAllAsync(string? search = null, SupplierFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Supplier_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<List<Supplier>?> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Supplier_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<PaginatedResult<Supplier>?> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, SupplierFilter? supplierFilter = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Supplier_GetPaginatedAsync(pageNumber, pageSize, search, supplierFilter, includes);
    }

    public async Task<Supplier?> GetFirstAsync(List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null)
    {
        // With orderCriteria null, the null-conditional yields null rather than an empty list, so
        // the hub receives null. An empty input list becomes an empty list.
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Supplier_GetFirstAsync(serializableOrderCriteria, includes);
    }

    public async Task<Supplier?> GetLastAsync(List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Supplier_GetLastAsync(serializableOrderCriteria, includes);
    }

    /// <summary>
    /// currentId is the supplier to step from, and the ordering comes from the criteria, converted
    /// the same way as in GetFirstAsync.
    /// </summary>
    public async Task<Supplier?> GetNextAsync(Guid currentId, List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Supplier_GetNextAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<Supplier?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Supplier_GetPreviousAsync(currentId, serializableOrderCriteria, includes);
    }

    /// <summary>
    /// One hub call handles both new and existing suppliers, and the returned Guid is passed back
    /// unchanged.
    /// </summary>
    public async Task<Guid> SaveAsync(Supplier supplier)
    {
        return await _apiClient.Hub.Supplier_SaveAsync(supplier);
    }

    public async Task<bool> DeleteAsync(Supplier supplier)
    {
        return await _apiClient.Hub.Supplier_DeleteAsync(supplier);
    }
    
    /// <summary>
    /// The SaveManyResult is returned as the hub gave it, along with its CreatedIds and UpdatedIds
    /// lists.
    /// </summary>
    public async Task<SaveManyResult> SaveManyAsync(List<Supplier> suppliers)
    {
        return await _apiClient.Hub.Supplier_SaveManyAsync(suppliers);
    }
}
