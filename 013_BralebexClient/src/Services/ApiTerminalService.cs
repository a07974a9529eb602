/*
 * Gives read and write access to terminals by forwarding each call to the remote hub behind the
 * API client. Reads pass through unchanged, except that the first, last, next and previous lookups
 * first turn typed order criteria into a serializable form the hub can receive. Writes go to the
 * hub first and only then raise a created, updated or deleted event on the entity event store,
 * using the id involved, so listeners hear of a change only after the hub call completes without
 * throwing. SaveAsync chooses between add and update by whether the terminal already has an Id.
 */
using Bralebex.Client.Hubs;
using Bralebex.Client.Interfaces;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

public class ApiTerminalService : ITerminalService
{
    readonly IApiClient _apiClient;
    /// <summary>
    /// Change events are raised on this store after hub writes, so other parts of the client can
    /// react to added, updated or deleted terminals.
    /// </summary>
    readonly IEntityEventStore _entityEventStore;

    public ApiTerminalService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Terminal> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Terminal_FindByIdAsync(id, includes);
    }
    public async Task<Terminal?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.Terminal_FindByCodeAsync(code, includes);
    }

    public async Task<List<Terminal>> GetAllAsync(string? search = null, TerminalFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Terminal_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<List<Terminal>> GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes = null)
    {
        return await _apiClient.Hub.Terminal_GetByTerminalTypeCodeAsync(terminalTypeCode, includes);
    }

    public async Task<List<Terminal>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Terminal_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// Page number and page size go to the hub as given, and no range check is done on them here.
    /// </summary>
    public async Task<PaginatedResult<Terminal>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, TerminalFilter? filter = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Terminal_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    public async Task<Terminal?> GetFirstAsync(List<OrderCriterion<Terminal>>? orderCriteria = null, string[]? includes = null)
    {
        // criteria for order is optional!
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Terminal_GetFirstAsync(serializableOrderCriteria, includes);
    }

    public async Task<Terminal?> GetLastAsync(List<OrderCriterion<Terminal>>? orderCriteria = null, string[]? includes = null)
    {
        // criteria for order is optional!
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Terminal_GetLastAsync(serializableOrderCriteria, includes);
    }

    /// <summary>
    /// currentId anchors the position, and the criteria are converted the same way as in
    /// GetFirstAsync before the hub call.
    /// </summary>
    public async Task<Terminal?> GetNextAsync(Guid currentId, List<OrderCriterion<Terminal>>? orderCriteria = null, string[]? includes = null)
    {
        // criteria for order is optional!
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Terminal_GetNextAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<Terminal?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Terminal>>? orderCriteria = null, string[]? includes = null)
    {
        // criteria for order is optional!
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Terminal_GetPreviousAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<Guid> AddAsync(Terminal terminal)
    {
        // If the hub call throws, no event is raised; the created event carries the id the hub
        // returned, not any id on the passed terminal.
        var id = await _apiClient.Hub.Terminal_AddAsync(terminal);
        _entityEventStore.Raise(new EntityCreatedEvent<Terminal, Guid>(id));
        return id;
    }

    public async Task<Guid> UpdateAsync(Terminal terminal)
    {
        // The updated event uses the id the hub returns rather than terminal.Id.
        var id = await _apiClient.Hub.Terminal_UpdateAsync(terminal);
        _entityEventStore.Raise(new EntityUpdatedEvent<Terminal, Guid>(id));
        return id;
    }

    public async Task<Guid> SaveAsync(Terminal terminal)
    {
        // A terminal without an Id is treated as new and added; any Id value, even one the hub
        // does not know, is routed to update.
        if (terminal.Id is null)
        {
            return await AddAsync(terminal);
        }

        return await UpdateAsync(terminal);
    }

    /// <summary>
    /// The deleted event is raised only when the hub returns true; the terminal must have an Id,
    /// or the Value access throws after the hub call.
    /// </summary>
    public async Task<bool> DeleteAsync(Terminal terminal)
    {
        var entityDeleted = await _apiClient.Hub.Terminal_DeleteAsync(terminal);
        if (entityDeleted)
            _entityEventStore.Raise(new EntityDeletedEvent<Terminal, Guid>(terminal.Id!.Value));
        return entityDeleted;
    }

}
