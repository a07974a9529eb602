/*
 * Client-side egg-grader service that sends searches, paging, lookups and writes to the hub and
 * keeps listeners informed through the entity event store. Add raises a created event, and update
 * and consumable loading raise updated events, each after its hub call. SaveAsync picks add or
 * update by whether the grader has an id, so it inherits their events rather than raising its own.
 * Reads raise nothing.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

public class ApiEggGraderService : IEggGraderService
{

    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiEggGraderService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<EggGrader>?> GetAllAsync(string? search = null, EggGraderFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGrader_GetAllAsync(search, filter, includes, includeDeleted);
    }

    /// <summary>
    /// pageNumber and pageSize are forwarded without checks, so their valid range is whatever the
    /// hub accepts.
    /// </summary>
    public async Task<PaginatedResult<EggGrader>?> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, EggGraderFilter? filter = null, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGrader_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    public async Task<List<EggGrader>?> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGrader_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<EggGrader?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGrader_FindByIdAsync(id, includes);
    }

    /// <summary>
    /// Looks up by code instead of by Guid; the code string reaches the hub exactly as given.
    /// </summary>
    public async Task<EggGrader?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGrader_FindByCodeAsync(code, includes);
    }

    public async Task<Guid> AddAsync(EggGrader eggGrader)
    {
        var result = await _apiClient.Hub.EggGrader_AddAsync(eggGrader);
        await _entityEventStore.Raise(new EntityCreatedEvent<EggGrader, Guid>(result));
        return result;
    }

    public async Task<Guid> UpdateAsync(EggGrader eggGrader)
    {
        var result = await _apiClient.Hub.EggGrader_UpdateAsync(eggGrader);
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGrader, Guid>(result));
        return result;
    }

    public async Task<Guid> SaveAsync(EggGrader eggGrader)
    {
        // A null Id means a new grader. With Id null, AddAsync runs and raises EntityCreatedEvent;
        // with an Id set, UpdateAsync runs and raises EntityUpdatedEvent.
        if (eggGrader.Id is null)
        {
            return await this.AddAsync(eggGrader);
        }

        return await this.UpdateAsync(eggGrader);
    }

    /// <summary>
    /// The deleted event follows only when the hub returns true, and needs a non-null id on the
    /// grader.
    /// </summary>
    public async Task<bool> DeleteAsync(EggGrader eggGrader)
    {
        var result = await _apiClient.Hub.EggGrader_DeleteAsync(eggGrader);
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<EggGrader, Guid>(eggGrader.Id!.Value));
        return result;
    }
    
    public async Task LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, StockLevelReference stockLevelReference)
    {
        await _apiClient.Hub.EggGrader_LoadConsumableAsync(eggGraderId, eggGraderEquipmentId, stockLevelReference);
        // Loading a consumable changes the grader, so an updated event follows. The hub call
        // returns no value, so the event uses the eggGraderId passed in.
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGrader, Guid>(eggGraderId));
    }
}
