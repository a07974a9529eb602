/*
 * Document leases held through the API hub. Each change the hub confirms is then announced through
 * the entity event store, so local listeners learn of leases this client acquired, renewed or
 * released. The hub call is always awaited first, and a null or false result raises no event.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

public class ApiDocumentLeaseStore : IDocumentLeaseStore
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiDocumentLeaseStore(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }
    
    public async Task<List<DocumentLease>> GetActiveAsync()
    {
        return await _apiClient.Hub.DocumentLease_GetActiveAsync();
    }

    public async Task<DocumentLease?> FindByDocumentIdAsync(Guid documentId)
    {
        return await _apiClient.Hub.DocumentLease_FindByDocumentIdAsync(documentId);
    }

    /// <summary>
    /// Raises a created event only when the hub grants the lease; a null result means the lease was
    /// not granted and nothing is announced.
    /// </summary>
    public async Task<DocumentLease?> AcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
    {
        var result = await _apiClient.Hub.DocumentLease_AcquireAsync(documentId, terminalId, ttl);
        if(result is not null)
            await _entityEventStore.Raise(new DocumentLeaseCreatedEvent(result));
        return result;
    }

    public async Task<DocumentLease?> RenewAsync(DocumentLease documentLease, TimeSpan ttl)
    {
        // The event carries the renewed lease returned by the hub, not the one passed in.
        var result = await _apiClient.Hub.DocumentLease_RenewAsync( documentLease, ttl);
        if(result is not null)
            await _entityEventStore.Raise(new DocumentLeaseUpdatedEvent(result));
        return result;
    }

    public async Task<bool> ReleaseAsync(DocumentLease documentLease)
    {
        var result = await _apiClient.Hub.DocumentLease_ReleaseAsync(documentLease);
        // Release returns only a flag, so the deleted event carries the lease the caller passed
        // in.
        if(result)
            await _entityEventStore.Raise(new DocumentLeaseDeletedEvent(documentLease));
        return result;
    }

    /// <summary>
    /// Announced as a created event, the same as a normal acquire.
    /// </summary>
    public async Task<DocumentLease?> ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
    {
        var result = await _apiClient.Hub.DocumentLease_ForceAcquireAsync( documentId, terminalId, ttl);
        if(result is not null)
            await _entityEventStore.Raise(new DocumentLeaseCreatedEvent(result));
        return result;
    }
}
