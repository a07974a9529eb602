/*
 * Reads go straight to the hub. Before a read that takes ordering criteria is sent, the typed
 * OrderCriterion<Driver> list is converted to SerializableOrderCriterion, the form the hub methods
 * take. Writes await the hub first and only then raise an event on the shared entity event store.
 * If the hub call throws, no event is raised. Events carry ids, never the driver object. SaveAsync
 * picks add or update from the driver's Id, and SaveManyAsync reports a whole batch as a single
 * event.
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
/// Driver data access that forwards each call to the hub and, after every successful write, raises
/// an entity event so the rest of the app can refresh.
/// </summary>
public class ApiDriverService : IDriverService
{
    private readonly IApiClient _apiClient;
    /// <summary>
    /// The shared event store. Each write raises at most one event on it.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiDriverService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Driver?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Driver_FindByIdAsync(id, includes);
    }

    public async Task<Driver?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.Driver_FindByCodeAsync(code, includes);
    }

    public async Task<List<Driver>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Driver_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<Driver>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Driver_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// PageNumber and pageSize are sent unchecked, so their base and limits are whatever the server
    /// applies.
    /// </summary>
    public async Task<PaginatedResult<Driver>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null,
        string[]? includes = null)
    {
        return await _apiClient.Hub.Driver_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<Driver?> GetFirstAsync(
        List<OrderCriterion<Driver>>? orderCriteria = null,
        string[]? includes = null)
    {
        // A null list stays null instead of becoming an empty list. An empty list becomes an empty
        // converted list.
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Driver_GetFirstAsync(serializableOrderCriteria, includes);
    }

    public async Task<Driver?> GetLastAsync(
        List<OrderCriterion<Driver>>? orderCriteria = null,
        string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Driver_GetLastAsync(serializableOrderCriteria, includes);
    }

    /// <summary>
    /// CurrentId is the driver the caller is positioned on. Pass the same criteria used to reach
    /// it, so that the step follows that order. GetPreviousAsync works the same way in the other
    /// direction.
    /// </summary>
    public async Task<Driver?> GetNextAsync(
        Guid currentId,
        List<OrderCriterion<Driver>>? orderCriteria = null,
        string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Driver_GetNextAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<Driver?> GetPreviousAsync(
        Guid currentId,
        List<OrderCriterion<Driver>>? orderCriteria = null,
        string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Driver_GetPreviousAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<Guid> AddAsync(Driver driver)
    {
        // The event is raised only after the hub call returns, with the id the server assigned.
        var result = await _apiClient.Hub.Driver_AddAsync(driver);
        await _entityEventStore.Raise(new EntityCreatedEvent<Driver, Guid>(result));
        return result;
    }

    /// <summary>
    /// The update event carries the id the hub returns, not driver.Id.
    /// </summary>
    public async Task<Guid> UpdateAsync(Driver driver)
    {
        var result = await _apiClient.Hub.Driver_UpdateAsync(driver);
        await _entityEventStore.Raise(new EntityUpdatedEvent<Driver, Guid>(result));
        return result;
    }

    /// <summary>
    /// A null Id means the driver was never stored, so it is added; any other Id is sent as an
    /// update.
    /// </summary>
    public async Task<Guid> SaveAsync(Driver driver) => driver.Id == null ? await AddAsync(driver) : await UpdateAsync(driver);

    /// <summary>
    /// The event is raised only when the hub returns true. The driver must have an Id, because
    /// Id!.Value is read for the event and throws InvalidOperationException when it is null.
    /// </summary>
    public async Task<bool> DeleteAsync(Driver driver)
    {
        var result = await _apiClient.Hub.Driver_DeleteAsync(driver);
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<Driver, Guid>(driver.Id!.Value));
        return result;
    }

    /// <summary>
    /// The event is raised even when the batch created and updated nothing, in which case both id
    /// lists are empty.
    /// </summary>
    public async Task<SaveManyResult> SaveManyAsync(List<Driver> drivers)
    {
        // One combined event with created and updated ids and an empty deleted list.
        var result = await _apiClient.Hub.Driver_SaveManyAsync(drivers);
        await _entityEventStore.Raise(new EntitiesChangedEvent<Driver, Guid>(result.CreatedIds, result.UpdatedIds, []));
        return result;
    }
}
