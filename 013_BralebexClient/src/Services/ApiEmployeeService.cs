/*
 * Forwards employee queries and writes to the API hub, turning order criteria into a serializable
 * form before each navigation call. Writes go to the server first and announce the change through
 * the event store only once the server answers, so listeners hear only of changes the server
 * returned ids or success for. SaveAsync chooses between add and update, and SaveManyAsync reports
 * a whole batch as one event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bralebex.Client.Interfaces;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;


/// <summary>
/// Client-side employees service with direct API access.
/// Employees are mutable data and always fetched fresh from the server.
/// </summary>
public class ApiEmployeeService : IEmployeeService
{
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Receives created, updated, deleted and batch-changed events after each successful write.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiEmployeeService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Employee?> FindByIdAsync(Guid id, string?[]? includes = null)
    {
        return await _apiClient.Hub.Employee_FindByIdAsync(id, includes);
    }

    public async Task<Employee?> FindByCodeAsync(string code, string?[]? includes = null)
    {
        return await _apiClient.Hub.Employee_FindByCodeAsync(code, includes);
    }

    /// <summary>
    /// All arguments go to the hub unchanged; this class does no filtering or caching of its own.
    /// </summary>
    public async Task<List<Employee>> GetUpdatedSinceAsync(DateTime dateTime, string?[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Employee_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<List<Employee>> GetAllAsync(string?[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Employee_GetAllAsync(includes, includeDeleted);
    }

    /// <summary>
    /// Page number, size and search text are passed as given; no range checks happen here.
    /// </summary>
    public async Task<PaginatedResult<Employee>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null,
        string?[]? includes = null)
    {
        return await _apiClient.Hub.Employee_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<Employee?> GetFirstAsync(
        List<OrderCriterion<Employee>>? orderCriteria = null,
        string?[]? includes = null)
    {
        // A null criteria list stays null; otherwise each OrderCriterion is mapped in order, so
        // the hub sees the same sort priority.
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Employee_GetFirstAsync(serializableOrderCriteria, includes);
    }

    public async Task<Employee?> GetLastAsync(
        List<OrderCriterion<Employee>>? orderCriteria = null,
        string?[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Employee_GetLastAsync(serializableOrderCriteria, includes);
    }

    /// <summary>
    /// currentId marks the starting record, and the criteria define the order from which the next
    /// one is taken.
    /// </summary>
    public async Task<Employee?> GetNextAsync(
        Guid currentId,
        List<OrderCriterion<Employee>>? orderCriteria = null,
        string?[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Employee_GetNextAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<Employee?> GetPreviousAsync(
        Guid currentId,
        List<OrderCriterion<Employee>>? orderCriteria = null,
        string?[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Employee_GetPreviousAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<Guid> AddAsync(Employee employee)
    {
        var id = await _apiClient.Hub.Employee_AddAsync(employee);
        // The event is raised only after the hub returned an id; if the call throws, no event is
        // raised.
        _entityEventStore.Raise(new EntityCreatedEvent<Employee, Guid>(id));
        return id;
    }

    public async Task<Guid> UpdateAsync(Employee employee)
    {
        var id = await _apiClient.Hub.Employee_UpdateAsync(employee);
        _entityEventStore.Raise(new EntityUpdatedEvent<Employee, Guid>(id));
        return id;
    }
    
    /// <summary>
    /// A missing Id means a new record: an Id of null goes to AddAsync, any set Id goes to
    /// UpdateAsync, and each path raises its own event.
    /// </summary>
    public async Task<Guid> SaveAsync(Employee employee) => employee.Id == null ? await AddAsync(employee) : await UpdateAsync(employee);
    
    public async Task<bool> DeleteAsync(Employee employee)
    {
        // The event follows the server call only when the result is true; a null Id throws after
        // the delete was already sent.
        var result = await _apiClient.Hub.Employee_DeleteAsync(employee);
        if (result)
            _entityEventStore.Raise(new EntityDeletedEvent<Employee, Guid>(employee.Id!.Value));
        return result;
    }

    public async Task<SaveManyResult> SaveManyAsync(List<Employee> employees)
    {
        var result = await _apiClient.Hub.Employee_SaveManyAsync(employees);
        // One event covers the whole batch and is built from the server's created and updated ids;
        // the deleted list is passed empty.
        _entityEventStore.Raise(new EntitiesChangedEvent<Employee, Guid>(result.CreatedIds, result.UpdatedIds, []));
        return result;
    }
}
