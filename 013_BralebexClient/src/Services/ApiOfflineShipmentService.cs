/*
 * Read calls pass their arguments to the matching OfflineShipment_ hub methods. SaveAsync sends
 * new and existing shipments through one hub call and raises a created event for a shipment whose
 * Id was null beforehand, and an updated event otherwise. There is no delete and no batch method.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

/// <summary>
/// Forwards offline shipment calls to the server hub; a save raises a created or updated event.
/// </summary>
public class ApiOfflineShipmentService : IOfflineShipmentService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiOfflineShipmentService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    public async Task<OfflineShipment?> FindByIdAsync(Guid id, string[]? includes = null)
        => await _apiClient.Hub.OfflineShipment_FindByIdAsync(id, includes);

    /// <summary>
    /// A lookup by scanned barcode. Null means the hub matched no shipment.
    /// </summary>
    public async Task<OfflineShipment?> FindByBarcodeAsync(string barcode, string[]? includes = null)
        => await _apiClient.Hub.OfflineShipment_FindByBarcodeAsync(barcode, includes);

    public async Task<List<OfflineShipment>> GetAllAsync(string? search = null, OfflineShipmentFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.OfflineShipment_GetAllAsync(search, filter, includes, includeDeleted);

    /// <summary>
    /// Counts on the server with the same filter type as GetAllAsync, so a count can be shown
    /// without loading the list.
    /// </summary>
    public async Task<int> GetCountAsync(OfflineShipmentFilter? filter = null, bool includeDeleted = false)
        => await _apiClient.Hub.OfflineShipment_GetCountAsync(filter, includeDeleted);

    /// <summary>
    /// The created-or-updated choice is made from the Id before the save.
    /// </summary>
    public async Task<Guid> SaveAsync(OfflineShipment offlineShipping)
    {
        // Captured before the hub call, so the event kind reflects the shipment as passed in.
        var isNew = offlineShipping.Id == null;
        var result = await _apiClient.Hub.OfflineShipment_SaveAsync(offlineShipping);
        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<OfflineShipment, Guid>(result));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<OfflineShipment, Guid>(result));
        // The id the hub returns is both what the event carries and what the caller gets back.
        return result;
    }
}
