/*
 * Read-only access to egg-grader types: every method forwards to the hub and returns its nullable
 * result unchanged.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

public class ApiEggGraderTypeService : IEggGraderTypeService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiEggGraderTypeService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<EggGraderType>?> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderType_GetAllAsync(includes, includeDeleted);
    }

    /// <summary>
    /// Takes the same includes and deleted-row flag as GetAllAsync, plus a timestamp that is passed
    /// to the hub unchanged.
    /// </summary>
    public async Task<List<EggGraderType>?> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// Returns null whenever the hub returns null; includes are forwarded unchanged.
    /// </summary>
    public async Task<EggGraderType?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGraderType_FindByIdAsync(id, includes);
    }
}
