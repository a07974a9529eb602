/*
 * Client-side handling-unit-type service that forwards reads to hub calls on the API client and
 * raises entity events on the event store after writes. Queries that take ordering criteria first
 * convert them to SerializableOrderCriterion before the hub call. Writes return the Guid from the
 * server. SaveAsync chooses between add and update by whether the entity already has an Id, and
 * each path raises its own created or updated event.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Client.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bralebex.Client.Services;

public class ApiHandlingUnitTypeService : IHandlingUnitTypeService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiHandlingUnitTypeService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<HandlingUnitType>> GetAllAsync(
        string[]? includes = null,
        bool includeDeleted = false)
            => await _apiClient.Hub.HandlingUnitType_GetAllAsync(includes, includeDeleted);

    /// <summary>
    /// pageNumber and pageSize are not validated here; any range rules for them are applied by the
    /// hub.
    /// </summary>
    public async Task<PaginatedResult<HandlingUnitType>> GetPaginatedAsync(
        int pageNumber,
        int pageSize,
        string? search = null,
        string[]? includes = null)
            => await _apiClient.Hub.HandlingUnitType_GetPaginatedAsync(pageNumber, pageSize, search, includes);

    public async Task<List<HandlingUnitType>> GetUpdatedSinceAsync(
        DateTime dateTime,
        string[]? includes = null,
        bool includeDeleted = false)
            => await _apiClient.Hub.HandlingUnitType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);

    public async Task<HandlingUnitType?> FindByIdAsync(
        Guid id,
        string[]? includes = null)
            => await _apiClient.Hub.HandlingUnitType_FindByIdAsync(id, includes);

    public async Task<HandlingUnitType?> GetFirstAsync(
        List<OrderCriterion<HandlingUnitType>>? orderCriteria = null,
        string[]? includes = null)
    {
        // A null criteria list stays null instead of becoming empty, which leaves the default
        // order to the hub. Each OrderCriterion is converted to its serializable form, keeping the
        // list order.
        var serializedCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.HandlingUnitType_GetFirstAsync(serializedCriteria, includes);
    }

    public async Task<HandlingUnitType?> GetLastAsync(
        List<OrderCriterion<HandlingUnitType>>? orderCriteria = null,
        string[]? includes = null)
    {
        var serializedCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.HandlingUnitType_GetLastAsync(serializedCriteria, includes);
    }

    /// <summary>
    /// Steps from the entity named by currentId under the converted ordering; GetPreviousAsync
    /// works the same way in the other direction.
    /// </summary>
    public async Task<HandlingUnitType?> GetNextAsync(
        Guid currentId,
        List<OrderCriterion<HandlingUnitType>>? orderCriteria = null,
        string[]? includes = null)
    {
        var serializedCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.HandlingUnitType_GetNextAsync(currentId, serializedCriteria, includes);
    }

    public async Task<HandlingUnitType?> GetPreviousAsync(
        Guid currentId,
        List<OrderCriterion<HandlingUnitType>>? orderCriteria = null,
        string[]? includes = null)
    {
        var serializedCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.HandlingUnitType_GetPreviousAsync(currentId, serializedCriteria, includes);
    }

    public async Task<Guid> AddAsync(HandlingUnitType handlingUnitType)
    {
        var id = await _apiClient.Hub.HandlingUnitType_AddAsync(handlingUnitType);
        // The created event carries the id returned by the server, not any value on the passed
        // entity. It is raised only after the hub call completes, so a failed call raises no
        // event.
        _entityEventStore.Raise(new EntityCreatedEvent<HandlingUnitType, Guid>(id));
        return id;
    }

    public async Task<Guid> UpdateAsync(HandlingUnitType handlingUnitType)
    {
        var id = await _apiClient.Hub.HandlingUnitType_UpdateAsync(handlingUnitType);
        // Uses the id returned by the hub after the update, so listeners see the id the server
        // confirmed.
        _entityEventStore.Raise(new EntityUpdatedEvent<HandlingUnitType, Guid>(id));
        return id;
    }

    /// <summary>
    /// A null Id means the entity has not been stored yet. For example, a new type with Id null
    /// goes to AddAsync and raises a created event, while one with an Id goes to UpdateAsync.
    /// </summary>
    public async Task<Guid> SaveAsync(HandlingUnitType handlingUnitType)
        => handlingUnitType.Id == null
            ? await AddAsync(handlingUnitType)
            : await UpdateAsync(handlingUnitType);

    /// <summary>
    /// The deleted event is raised only when the server returns true, before the result reaches
    /// the caller.
    /// </summary>
    public async Task<bool> DeleteAsync(HandlingUnitType handlingUnitType)
    {
        var result = await _apiClient.Hub.HandlingUnitType_DeleteAsync(handlingUnitType);
        if (result)
            _entityEventStore.Raise(new EntityDeletedEvent<HandlingUnitType, Guid>(handlingUnitType.Id!.Value));
        return result;
    }
}
