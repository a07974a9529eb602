/*
 * Forwards document calls to the server hub behind IDocumentService. The ordered and paged reads
 * share one helper that turns the caller's sort criteria into a serializable list. Only a save or
 * a status change raises an entity event. SyncManyAsync, MoveHandlingUnitsAsync and the queries
 * leave the event store untouched.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

/// <summary>
/// Passes document lookups, browsing, fulfilment queries and saves to the server hub, and raises a
/// created or updated event after a save or a status change.
/// </summary>
public class ApiDocumentService : IDocumentService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiDocumentService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    /// <summary>
    /// Each lookup returns the hub's result as is, including null.
    /// </summary>
    public async Task<Document?> FindByIdAsync(Guid id, string[]? includes = null)
        => await _apiClient.Hub.Document_FindByIdAsync(id, includes);

    public async Task<Document?> FindByProductionBatchIdAsync(Guid productionBatchId, string[]? includes = null)
        => await _apiClient.Hub.Document_FindByProductionBatchIdAsync(productionBatchId, includes);

    public async Task<Document?> FindByRelatedDocumentIdAsync(Guid id, string[]? includes = null)
        => await _apiClient.Hub.Document_FindByRelatedDocumentIdAsync(id, includes);

    public async Task<Document?> FindByBarcodeAsync(string barcode, string[]? includes = null)
        => await _apiClient.Hub.Document_FindByBarcodeAsync(barcode, includes);

    public async Task<List<Document>> GetAllAsync(string? search = null, DocumentFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.Document_GetAllAsync(search, filter, includes, includeDeleted);

    public async Task<int> GetCountAsync(DocumentFilter? filter = null, bool includeDeleted = false)
        => await _apiClient.Hub.Document_GetCountAsync(filter, includeDeleted);

    public async Task<List<Document>> GetDocumentWithRelatedList(Guid id, string[]? includes = null)
        => await _apiClient.Hub.Document_GetDocumentWithRelatedList(id, includes);

    /// <summary>
    /// seriesId has no default, so callers must pass it, though null is allowed.
    /// destinationLocationId and includeDeleted default to null and false.
    /// </summary>
    public async Task<List<Document>> GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = null, string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.Document_GetUpdatedSinceAsync(dateTime, seriesId, destinationLocationId, includes, includeDeleted);

    /// <summary>
    /// Order criteria are converted to SerializableOrderCriterion before the hub call; a null list
    /// stays null.
    /// </summary>
    public async Task<Document?> GetFirstAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
        => await _apiClient.Hub.Document_GetFirstAsync(documentTypeId, seriesId, ToSerializable(orderCriteria), includes);

    /// <summary>
    /// GetLast, GetNext and GetPrevious take the same document type and series as GetFirstAsync and
    /// reuse ToSerializable.
    /// </summary>
    public async Task<Document?> GetLastAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
        => await _apiClient.Hub.Document_GetLastAsync(documentTypeId, seriesId, ToSerializable(orderCriteria), includes);

    public async Task<Document?> GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
        => await _apiClient.Hub.Document_GetNextAsync(documentTypeId, seriesId, currentId, ToSerializable(orderCriteria), includes);

    public async Task<Document?> GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
        => await _apiClient.Hub.Document_GetPreviousAsync(documentTypeId, seriesId, currentId, ToSerializable(orderCriteria), includes);

    /// <summary>
    /// Both ids are nullable and are forwarded unchanged, null included.
    /// </summary>
    public async Task<DateTime?> GetLastDateAsync(Guid? documentTypeId, Guid? seriesId)
        => await _apiClient.Hub.Document_GetLastDateAsync(documentTypeId, seriesId);

    public async Task<DateTime?> GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false)
        => await _apiClient.Hub.Document_GetLastUpdatedAtAsync(seriesId, destinationLocationId, includeDeleted);

    /// <summary>
    /// Page number and page size reach the hub unchanged; only the criteria are converted.
    /// </summary>
    public async Task<PaginatedResult<Document>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, DocumentFilter? filter = null, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
        => await _apiClient.Hub.Document_GetPaginatedAsync(pageNumber, pageSize, search, filter, ToSerializable(orderCriteria), includes);

    public async Task SetDocumentStatusAsync(Guid documentId, string documentStatusCode)
    {
        await _apiClient.Hub.Document_SetDocumentStatusAsync(documentId, documentStatusCode);
        // The event is raised after the hub call returns, as an updated event, because the status
        // belongs to an existing document. A hub call that throws raises nothing.
        await _entityEventStore.Raise(new EntityUpdatedEvent<Document, Guid>(documentId));
    }

    /// <summary>
    /// The created-or-updated choice is made from the Id before the save.
    /// </summary>
    public async Task<Guid> SaveDocumentAsync(Document document)
    {
        var isNew = document.Id == null;
        // The event uses the id the hub returned. For a new document, this replaces the input's
        // null Id.
        var result = await _apiClient.Hub.Document_SaveDocumentAsync(document);
        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<Document, Guid>(result));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<Document, Guid>(result));
        // The id is returned only after the event has been raised, so an awaiting caller sees both
        // the save and the event done.
        return result;
    }

    /// <summary>
    /// Sends the batch in one call; no events are raised.
    /// </summary>
    public async Task SyncManyAsync(List<Document> documents)
        => await _apiClient.Hub.Document_SyncManyAsync(documents);

    /// <summary>
    /// The three fulfilment queries return Guid-keyed dictionaries built by the hub from the given
    /// order document ids.
    /// </summary>
    public async Task<Dictionary<Guid, decimal>> GetFulfilledQuantitiesAsync(List<Guid> orderDocumentIds)
        => await _apiClient.Hub.Document_GetFulfilledQuantitiesAsync(orderDocumentIds);

    public async Task<Dictionary<Guid, FulfillmentStateCode>> GetFulfilmentStatesAsync(List<Guid> orderDocumentIds)
        => await _apiClient.Hub.Document_GetFulfilmentStatesAsync(orderDocumentIds);

    public async Task<Dictionary<Guid, FulfillmentSummary>> GetFulfilmentSummariesAsync(List<Guid> orderDocumentIds)
        => await _apiClient.Hub.Document_GetFulfilmentSummariesAsync(orderDocumentIds);

    /// <summary>
    /// Both filters are optional and are forwarded as null when omitted.
    /// </summary>
    public async Task<List<OutstandingOrderDemandEntry>> GetOutstandingOrderDemandAsync(DateTime? minPromisedDeliveryDate = null, List<Guid>? eggProductionSystemIds = null)
        => await _apiClient.Hub.Document_GetOutstandingOrderDemandAsync(minPromisedDeliveryDate, eggProductionSystemIds);

    /// <summary>
    /// Handling unit moves return the hub's list of ids. Unlike saves, they raise no event here.
    /// </summary>
    public async Task<List<Guid>> MoveHandlingUnitsAsync(Guid seriesId, Guid destinationLocationId, List<Guid> handlingUnitIds)
        => await _apiClient.Hub.Document_MoveHandlingUnitsAsync(seriesId, destinationLocationId, handlingUnitIds);

    /// <summary>
    /// Example: null stays null, and a list of two criteria becomes a list of two serializable
    /// criteria in the same order, since Select keeps order. The five ordered or paged reads use
    /// this helper.
    /// </summary>
    private static List<SerializableOrderCriterion>? ToSerializable(List<OrderCriterion<Document>>? orderCriteria)
        => orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
}
