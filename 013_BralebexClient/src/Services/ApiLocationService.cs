/*
 * Reads go straight to the hub. Ordering criteria are converted to SerializableOrderCriterion
 * before the first, last, next and previous calls. Writes await the hub and only then raise a
 * created, updated or deleted event on the shared event store, so a hub exception leaves no event.
 * SaveAsync chooses add or update from the location's Id. Unlike the driver service, GetAllAsync
 * and paging also take a LocationFilter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bralebex.Client.Interfaces;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

/// <summary>
/// Location data access that forwards each call to the hub and, after every successful write,
/// raises an entity event so the rest of the app can refresh.
/// </summary>
public class ApiLocationService : ILocationService
{
    private readonly IApiClient _apiClient;
    /// <summary>
    /// The shared event store. Each write raises at most one id-only event on it.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiLocationService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Location?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Location_FindByIdAsync(id, includes);
    }

    /// <summary>
    /// Returns the locations the server links as virtual to the given egg grader. The id is passed
    /// unchanged.
    /// </summary>
    public async Task<List<Location>> GetVirtualForEggGraderAsync(Guid eggGraderId, string[]? includes = null)
    {
        return await _apiClient.Hub.Location_GetVirtualForEggGraderAsync(eggGraderId, includes);
    }

    public async Task<List<Location>> GetAllAsync(string? search = null, LocationFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Location_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<List<Location>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Location_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// The search text and filter both travel to the server, and paging limits are the server's.
    /// </summary>
    public async Task<PaginatedResult<Location>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, LocationFilter? filter = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Location_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    public async Task<Location?> GetFirstAsync(List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null)
    {
        // A null criteria list stays null and is not turned into an empty one. The same conversion
        // is repeated in the three methods that follow.
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Location_GetFirstAsync(serializableOrderCriteria, includes);
    }

    public async Task<Location?> GetLastAsync(List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Location_GetLastAsync(serializableOrderCriteria, includes);
    }

    /// <summary>
    /// CurrentId is the location being viewed. Pass the criteria used to reach it so that next and
    /// previous follow the same order.
    /// </summary>
    public async Task<Location?> GetNextAsync(Guid currentId, List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Location_GetNextAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<Location?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Location_GetPreviousAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<Guid> AddAsync(Location location)
    {
        var result = await _apiClient.Hub.Location_AddAsync(location);
        await _entityEventStore.Raise(new EntityCreatedEvent<Location, Guid>(result));
        return result;
    }

    /// <summary>
    /// The update event uses the id the hub returns rather than location.Id.
    /// </summary>
    public async Task<Guid> UpdateAsync(Location location)
    {
        var result = await _apiClient.Hub.Location_UpdateAsync(location);
        await _entityEventStore.Raise(new EntityUpdatedEvent<Location, Guid>(result));
        return result;
    }

    /// <summary>
    /// A null Id means the location was never stored, so it is added; any other Id is sent as an
    /// update.
    /// </summary>
    public async Task<Guid> SaveAsync(Location location) => location.Id == null ? await AddAsync(location) : await UpdateAsync(location);

    /// <summary>
    /// No event is raised when the hub returns false. The location must carry an Id, because
    /// Id!.Value throws InvalidOperationException on null when the event is built.
    /// </summary>
    public async Task<bool> DeleteAsync(Location location)
    {
        var result = await _apiClient.Hub.Location_DeleteAsync(location);
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<Location, Guid>(location.Id!.Value));
        return result;
    }
}
