/*
 * Client-side TerminalState service that forwards each call to the server hub. After a successful
 * add or update, it raises a created or updated entity event with the returned id so local
 * listeners can react. SaveAsync chooses between add and update by whether the entity already has
 * an id.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

public class ApiTerminalStateService : ITerminalStateService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiTerminalStateService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    #region ITerminalStateService

    public async Task<TerminalState?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.TerminalState_FindByIdAsync(id, includes);
    }

    public async Task<List<TerminalState>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TerminalState_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<TerminalState>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TerminalState_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<Guid> AddAsync(TerminalState terminalState)
    {
        var id = await _apiClient.Hub.TerminalState_AddAsync(terminalState);
        // The event is raised only after the hub call returns, so a call that throws raises no
        // event.
        _entityEventStore.Raise(new EntityCreatedEvent<TerminalState, Guid>(id));
        return id;
    }

    public async Task<Guid> UpdateAsync(TerminalState terminalState)
    {
        var id = await _apiClient.Hub.TerminalState_UpdateAsync(terminalState);
        _entityEventStore.Raise(new EntityUpdatedEvent<TerminalState, Guid>(id));

        return id;
    }

    public async Task<Guid> SaveAsync(TerminalState terminal)
    {
        // An entity with no id is treated as new and added; one with an id is updated. For
        // example, Id null goes to AddAsync.
        if (!terminal.Id.HasValue)
            return await AddAsync(terminal);

        return await UpdateAsync(terminal);
    }

    #endregion
}
