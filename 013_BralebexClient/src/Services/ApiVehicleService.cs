/*
 * Forwards vehicle queries and writes to the API hub, converting order criteria to a serializable
 * list for first, last, next and previous lookups. Each write awaits the server result and then
 * awaits the matching event on the event store, so the method finishes only after Raise's task
 * completes. SaveAsync picks add or update from the Id, and a batch save raises one combined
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

public class ApiVehicleService : IVehicleService
{
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Notified after writes; each Raise call is awaited.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiVehicleService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    /// <summary>
    /// Results come straight from the hub on each call; nothing is cached here.
    /// </summary>
    public async Task<List<Vehicle>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Vehicle_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<Vehicle>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Vehicle_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<PaginatedResult<Vehicle>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null,
        string[]? includes = null)
    {
        return await _apiClient.Hub.Vehicle_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<Vehicle?> FindByIdAsync(Guid id, string?[]? includes = null)
    {
        return await _apiClient.Hub.Vehicle_FindByIdAsync(id, includes);
    }

    public async Task<Vehicle?> FindByLicensePlateAsync(string licensePlate, string?[]? includes = null)
    {
        // The plate lookup is left to the hub; the string is sent exactly as given.
        return await _apiClient.Hub.Vehicle_FindByLicensePlateAsync(licensePlate, includes);
    }
    
    public async Task<Vehicle?> GetFirstAsync(
        List<OrderCriterion<Vehicle>>? orderCriteria = null,
        string?[]? includes = null)
    {
        // Null criteria pass through as null; a list of two criteria becomes two serializable
        // entries in the same order.
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Vehicle_GetFirstAsync(serializableOrderCriteria, includes);
    }

    public async Task<Vehicle?> GetLastAsync(
        List<OrderCriterion<Vehicle>>? orderCriteria = null,
        string?[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Vehicle_GetLastAsync(serializableOrderCriteria, includes);
    }

    /// <summary>
    /// currentId gives the position to step from under the supplied ordering.
    /// </summary>
    public async Task<Vehicle?> GetNextAsync(
        Guid currentId,
        List<OrderCriterion<Vehicle>>? orderCriteria = null,
        string?[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Vehicle_GetNextAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<Vehicle?> GetPreviousAsync(
        Guid currentId,
        List<OrderCriterion<Vehicle>>? orderCriteria = null,
        string?[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Vehicle_GetPreviousAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<Guid> AddAsync(Vehicle vehicle)
    {
        var result = await _apiClient.Hub.Vehicle_AddAsync(vehicle);
        // Because Raise is awaited, a fault from the event store surfaces from AddAsync even
        // though the hub already returned the new id.
        await _entityEventStore.Raise(new EntityCreatedEvent<Vehicle, Guid>(result));
        return result;
    }

    public async Task<Guid> UpdateAsync(Vehicle vehicle)
    {
        var result = await _apiClient.Hub.Vehicle_UpdateAsync(vehicle);
        await _entityEventStore.Raise(new EntityUpdatedEvent<Vehicle, Guid>(result));
        return result;
    }
    
    /// <summary>
    /// A vehicle with a null Id is added and the Guid from the hub is returned; one with an Id is
    /// updated and its returned id is passed back.
    /// </summary>
    public async Task<Guid> SaveAsync(Vehicle vehicle) => vehicle.Id == null ? await AddAsync(vehicle) : await UpdateAsync(vehicle);
    
    public async Task<bool> DeleteAsync(Vehicle vehicle)
    {
        // The delete event is raised only when the server returns true.
        var result = await _apiClient.Hub.Vehicle_DeleteAsync(vehicle);
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<Vehicle, Guid>(vehicle.Id!.Value));
        return result;
    }

    public async Task<SaveManyResult> SaveManyAsync(List<Vehicle> vehicles)
    {
        var result = await _apiClient.Hub.Vehicle_SaveManyAsync(vehicles);
        // The batch event lists the created and updated ids from the result, with an empty deleted
        // list.
        await _entityEventStore.Raise(new EntitiesChangedEvent<Vehicle, Guid>(result.CreatedIds, result.UpdatedIds, []));
        return result;
    }
}
