/*
 * Serves egg sizes from the API client's hub and, on save, announces the change through the entity
 * event store. Reads pass their arguments through unchanged, except that the first, last, next and
 * previous lookups first turn each typed order criterion into a serializable form for the hub
 * call. Saving decides between a created and an updated event from the entity's Id before the
 * call, then raises that event keyed by the Id the hub returns.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

public class ApiEggSizeService : IEggSizeService
{
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Receives the created or updated event after each save that returns, so listeners learn of
    /// changes made here.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiEggSizeService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    public async Task<EggSize?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.EggSize_FindByIdAsync(id, includes);
    }

    public async Task<List<EggSize>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggSize_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<EggSize>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggSize_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<PaginatedResult<EggSize>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.EggSize_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<EggSize?> GetFirstAsync(List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null)
    {
        // A null criteria list stays null through the ?. chain, so the hub gets null rather than
        // an empty list; otherwise the criteria keep their order.
        var serializable = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.EggSize_GetFirstAsync(serializable, includes);
    }

    public async Task<EggSize?> GetLastAsync(List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null)
    {
        var serializable = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.EggSize_GetLastAsync(serializable, includes);
    }

    public async Task<EggSize?> GetNextAsync(Guid currentId, List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null)
    {
        var serializable = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.EggSize_GetNextAsync(currentId, serializable, includes);
    }

    public async Task<EggSize?> GetPreviousAsync(Guid currentId, List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null)
    {
        var serializable = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.EggSize_GetPreviousAsync(currentId, serializable, includes);
    }

    public async Task<Guid> SaveAsync(EggSize eggSize)
    {
        // Read before the hub call, so an entity sent without an Id counts as new whatever Id the
        // save assigns.
        var isNew = eggSize.Id is null;
        var result = await _apiClient.Hub.EggSize_SaveAsync(eggSize);
        // Reached only if the hub call returns; a save that throws raises no event.
        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<EggSize, Guid>(result));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<EggSize, Guid>(result));
        return result;
    }
}
