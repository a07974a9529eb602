/*
 * Wraps the hub's egg-grader production-system mapping calls. Reads pass straight through, while
 * add, update and delete each raise the matching entity event once the hub call returns. Add and
 * update events carry the Guid the hub returned, and the delete event carries the mapping's own
 * id. GetUpdatedSinceAsync forwards its timestamp with the same includes and deleted-row flag that
 * GetAllAsync takes.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

public class ApiEggGraderProductionSystemMappingService : IEggGraderProductionSystemMappingService
{
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Sink for the change events raised by add, update and delete; no read method touches it.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiEggGraderProductionSystemMappingService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<EggGraderProductionSystemMapping>?> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderProductionSystemMapping_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<EggGraderProductionSystemMapping>?> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderProductionSystemMapping_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<EggGraderProductionSystemMapping?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGraderProductionSystemMapping_FindByIdAsync(id, includes);
    }

    public async Task<List<EggGraderProductionSystemMapping>?> GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGraderProductionSystemMapping_GetByEggGraderIdAsync(eggGraderId, includes);
    }

    public async Task<Guid> AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
    {
        var result = await _apiClient.Hub.EggGraderProductionSystemMapping_AddAsync(eggGraderProductionSystemMapping);
        // Raised only after the hub call completes, so a thrown hub error leaves listeners
        // unnotified. The id is the one the hub returned, not one read from the argument.
        await _entityEventStore.Raise(new EntityCreatedEvent<EggGraderProductionSystemMapping, Guid>(result));
        return result;
    }

    public async Task<Guid> UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
    {
        var result = await _apiClient.Hub.EggGraderProductionSystemMapping_UpdateAsync(eggGraderProductionSystemMapping);
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGraderProductionSystemMapping, Guid>(result));
        return result;
    }

    /// <summary>
    /// The deleted event is raised only when the hub answers true.
    /// </summary>
    public async Task<bool> DeleteAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
    {
        var result = await _apiClient.Hub.EggGraderProductionSystemMapping_DeleteAsync(eggGraderProductionSystemMapping);
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<EggGraderProductionSystemMapping, Guid>(eggGraderProductionSystemMapping.Id!.Value));
        return result;
    }
}
