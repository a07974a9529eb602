/*
 * Implements the handling-unit service by forwarding each call unchanged to the matching
 * HandlingUnit_ method on the API client's hub and returning the awaited result. No method here
 * raises entity events, so listeners on the event store hear nothing about SaveAsync or
 * SyncManyAsync writes made through this class.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Client.Interfaces;
using Bralebex.Events.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bralebex.Client.Services;

public class ApiHandlingUnitService : IHandlingUnitService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiHandlingUnitService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Dictionary<Guid, Guid>> GetOriginDocumentMapAsync(List<Guid> handlingUnitIds)
        => await _apiClient.Hub.HandlingUnit_GetOriginDocumentMapAsync(handlingUnitIds);

    public async Task<HandlingUnit?> FindByIdAsync(Guid handlingUnitId, string[]? includes = null)
        => await _apiClient.Hub.HandlingUnit_FindByIdAsync(handlingUnitId, includes);

    public async Task<HandlingUnit?> FindByLabelCodeAsync(string labelCode, string[]? includes = null)
        => await _apiClient.Hub.HandlingUnit_FindByLabelCodeAsync(labelCode, includes);

    /// <summary>
    /// search, filter, includes and includeDeleted are all passed straight through. Any defaults or
    /// filtering rules are applied by the hub.
    /// </summary>
    public async Task<List<HandlingUnit>> GetAllAsync(string? search = null, HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.HandlingUnit_GetAllAsync(search, filter, includes, includeDeleted);

    /// <summary>
    /// Takes the same filter and includeDeleted flags as GetUpdatedSinceAsync, so the timestamp
    /// read here can be passed back to fetch only later changes.
    /// </summary>
    public async Task<DateTime?> GetLastUpdatedAtAsync(HandlingUnitFilter? filter = null, bool includeDeleted = false)
        => await _apiClient.Hub.HandlingUnit_GetLastUpdatedAtAsync(filter, includeDeleted);

    public async Task<List<HandlingUnit>> GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.HandlingUnit_GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);

    public async Task<List<HandlingUnit>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null)
        => await _apiClient.Hub.HandlingUnit_GetByIdsAsync(ids, includes);

    /// <summary>
    /// Sends the whole list in one hub call, and no per-item result comes back.
    /// </summary>
    public async Task SyncManyAsync(List<HandlingUnit> handlingUnits)
        => await _apiClient.Hub.HandlingUnit_SyncManyAsync(handlingUnits);

    /// <summary>
    /// Returns the Guid produced by the hub, with no created or updated event raised afterwards.
    /// </summary>
    public async Task<Guid> SaveAsync(HandlingUnit handlingUnit)
        => await _apiClient.Hub.HandlingUnit_SaveAsync(handlingUnit);
}
