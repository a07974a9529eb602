/*
 * Exposes operations on documents, document lines, statuses, types, drivers, egg graders and their
 * mappings as SignalR hub methods. Each method awaits one call on a matching service field and
 * hands that service's result straight back to the calling client. Where a client sends ordering,
 * it arrives as serializable criteria and is converted into typed OrderCriterion lists before the
 * service call. Only the driver write methods push a change notice to the other connected clients,
 * through the typed IApiHubClient proxy, and they do so after the service returns. No other state
 * is kept between calls beyond the service fields.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
// Auto-generated API calls
namespace Bralebex.Server.Hubs;

public partial class ApiHub : Hub<IApiHubClient>, IApiHub
{
    /// <summary>
    /// Pages through documents matching optional search text and a DocumentFilter. The page number,
    /// page size, search, filter, converted ordering and includes all reach the document service as
    /// given, and this method does no range check on pageNumber or pageSize itself.
    /// </summary>
    public async Task<PaginatedResult<Document>> Document_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, DocumentFilter? filter = null, List<SerializableOrderCriterion> serializableOrderCriterion = null!, string[] includes = null!)
    {
        // Each wire criterion is converted with SerializableOrderCriterion.ToOrderCriterion for
        // the Document type. When the client sends no list, the null-conditional yields null
        // rather than an empty list, and the null-forgiving operator only silences the compiler,
        // so the service receives null. An empty list from the client becomes an empty typed list
        // instead.
        List<OrderCriterion<Document>> orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Document>(soc)).ToList()!;
        var result = await _documentService.GetPaginatedAsync(pageNumber, pageSize, search, filter, orderCriterion, includes);
        
        return result;
    }

    /// <summary>
    /// Returns the first document for one document type and series under the converted ordering, or
    /// null. The Last, Next and Previous methods below use the same conversion and scoping
    /// arguments and differ only in which service method they call.
    /// </summary>
    public async Task<Document?> Document_GetFirstAsync(Guid documentTypeId, Guid seriesId, List<SerializableOrderCriterion> serializableOrderCriterion = null!, string[] includes = null!)
    {
        List<OrderCriterion<Document>> orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Document>(soc)).ToList()!;
        var result = await _documentService.GetFirstAsync(documentTypeId, seriesId, orderCriterion, includes);
        
        return result;
    }

    public async Task<Document?> Document_GetLastAsync(Guid documentTypeId, Guid seriesId, List<SerializableOrderCriterion> serializableOrderCriterion = null!, string[] includes = null!)
    {
        List<OrderCriterion<Document>> orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Document>(soc)).ToList()!;
        var result = await _documentService.GetLastAsync(documentTypeId, seriesId, orderCriterion, includes);
        
        return result;
    }

    /// <summary>
    /// currentId names the document to step from, and documentTypeId and seriesId are forwarded
    /// alongside it. The service decides what follows under the converted ordering, and a null
    /// result is passed back unchanged.
    /// </summary>
    public async Task<Document?> Document_GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<SerializableOrderCriterion> serializableOrderCriterion = null!, string[] includes = null!)
    {
        List<OrderCriterion<Document>> orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Document>(soc)).ToList()!;
        var result = await _documentService.GetNextAsync(documentTypeId, seriesId, currentId, orderCriterion, includes);
        
        return result;
    }

    public async Task<Document?> Document_GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<SerializableOrderCriterion> serializableOrderCriterion = null!, string[] includes = null!)
    {
        List<OrderCriterion<Document>> orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Document>(soc)).ToList()!;
        var result = await _documentService.GetPreviousAsync(documentTypeId, seriesId, currentId, orderCriterion, includes);
        
        return result;
    }

    /// <summary>
    /// Takes a batch of Guids and returns a dictionary of decimal quantities keyed by Guid. The two
    /// fulfilment calls after it take the same id list, so a client can ask for quantities, state
    /// codes and summaries for one set of orders with three calls.
    /// </summary>
    public async Task<Dictionary<Guid, decimal>> Document_GetFulfilledQuantitiesAsync(List<Guid> orderDocumentIds)
    {
        var result = await _documentService.GetFulfilledQuantitiesAsync(orderDocumentIds);
        
        return result;
    }

    public async Task<Dictionary<Guid, FulfillmentStateCode>> Document_GetFulfilmentStatesAsync(List<Guid> orderDocumentIds)
    {
        var result = await _documentService.GetFulfilmentStatesAsync(orderDocumentIds);
        
        return result;
    }

    public async Task<Dictionary<Guid, FulfillmentSummary>> Document_GetFulfilmentSummariesAsync(List<Guid> orderDocumentIds)
    {
        var result = await _documentService.GetFulfilmentSummariesAsync(orderDocumentIds);
        
        return result;
    }

    /// <summary>
    /// Both filters are optional and default to null, and both go to the service untouched. How a
    /// missing date or an absent production system list narrows the demand entries is therefore
    /// decided by the service, not here.
    /// </summary>
    public async Task<List<OutstandingOrderDemandEntry>> Document_GetOutstandingOrderDemandAsync(DateTime? minPromisedDeliveryDate = null, List<Guid> eggProductionSystemIds = null!)
    {
        var result = await _documentService.GetOutstandingOrderDemandAsync(minPromisedDeliveryDate, eggProductionSystemIds);
        
        return result;
    }

    /// <summary>
    /// Forwards the move of the listed handling units to destinationLocationId under seriesId and
    /// returns the service's Guid list. Unlike the driver writes, no notice is sent to other
    /// clients after the move.
    /// </summary>
    public async Task<List<Guid>> Document_MoveHandlingUnitsAsync(Guid seriesId, Guid destinationLocationId, List<Guid> handlingUnitIds)
    {
        var result = await _documentService.MoveHandlingUnitsAsync(seriesId, destinationLocationId, handlingUnitIds);
        
        return result;
    }

    public async Task<List<DocumentLine>> DocumentLine_GetByDocumentIdAsync(Guid documentId, string[] includes = null!)
    {
        var result = await _documentLineService.GetByDocumentIdAsync(documentId, includes);
        
        return result;
    }

    /// <summary>
    /// Adds a document line and returns the Guid from the service. DocumentLine_UpdateAsync below
    /// also returns a Guid, and neither method tells other clients of the change.
    /// </summary>
    public async Task<Guid> DocumentLine_AddAsync(DocumentLine documentLine)
    {
        var result = await _documentLineService.AddAsync(documentLine);
        
        return result;
    }

    public async Task<Guid> DocumentLine_UpdateAsync(DocumentLine documentLine)
    {
        var result = await _documentLineService.UpdateAsync(documentLine);
        
        return result;
    }

    public async Task<List<DocumentLineAllocation>> DocumentLineAllocation_GetByDocumentLineIdAsync(Guid documentLineId, string[] includes = null!)
    {
        var result = await _documentLineAllocationService.GetByDocumentLineIdAsync(documentLineId);
        
        return result;
    }

    /// <summary>
    /// Looks up a status by its code string and returns null when the service finds none. The hub
    /// adds no handling of its own for an empty or null code.
    /// </summary>
    public async Task<DocumentStatus?> DocumentStatus_FindByCodeAsync(string code, string[] includes = null!)
    {
        var result = await _documentStatusService.FindByCodeAsync(code, includes);
        
        return result;
    }

    /// <summary>
    /// includeDeleted is forwarded as false unless the client sets it, and includes stays null when
    /// omitted. The other GetAllAsync methods in this hub follow the same pattern.
    /// </summary>
    public async Task<List<DocumentStatus>> DocumentStatus_GetAllAsync(string[] includes = null!, bool includeDeleted = false)
    {
        var result = await _documentStatusService.GetAllAsync(includes, includeDeleted);
        
        return result;
    }

    public async Task<List<DocumentType>> DocumentType_GetAllAsync(string? search = null, DocumentTypeFilter filter = null!, string[] includes = null!, bool includeDeleted = false)
    {
        var result = await _documentTypeService.GetAllAsync(search, filter, includes, includeDeleted);
        
        return result;
    }

    /// <summary>
    /// The DateTime is forwarded untouched, with no time zone conversion here. The service
    /// therefore receives whatever value the client serialized, and the other GetUpdatedSinceAsync
    /// methods behave the same way.
    /// </summary>
    public async Task<List<DocumentType>> DocumentType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null!, bool includeDeleted = false)
    {
        var result = await _documentTypeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        
        return result;
    }

    public async Task<DocumentTypeDocumentStatusMapping?> DocumentTypeDocumentStatusMapping_FindByIdAsync(Guid id, string[] includes = null!)
    {
        var result = await _documentTypeDocumentStatusMappingService.FindByIdAsync(id, includes);
        
        return result;
    }

    public async Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetAllAsync(string[] includes = null!, bool includeDeleted = false)
    {
        var result = await _documentTypeDocumentStatusMappingService.GetAllAsync(includes, includeDeleted);
        
        return result;
    }

    public async Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync(Guid documentTypeId, string[] includes = null!)
    {
        var result = await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(documentTypeId, includes);
        
        return result;
    }

    public async Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null!, bool includeDeleted = false)
    {
        var result = await _documentTypeDocumentStatusMappingService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        
        return result;
    }

    /// <summary>
    /// The argument named seriesId is what is passed to the service as the id to find.
    /// </summary>
    public async Task<Driver?> Driver_FindByIdAsync(Guid seriesId, string[] includes = null!)
    {
        var result = await _driverService.FindByIdAsync(seriesId, includes);
        
        return result;
    }

    public async Task<Driver?> Driver_FindByCodeAsync(string code, string[] includes = null!)
    {
        var result = await _driverService.FindByCodeAsync(code, includes);
        
        return result;
    }

    public async Task<List<Driver>> Driver_GetAllAsync(string[] includes = null!, bool includeDeleted = false)
    {
        var result = await _driverService.GetAllAsync(includes, includeDeleted);
        
        return result;
    }

    public async Task<List<Driver>> Driver_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null!, bool includeDeleted = false)
    {
        var result = await _driverService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        
        return result;
    }

    /// <summary>
    /// Unlike Document_GetPaginatedAsync, this takes no filter and no ordering, so only the search
    /// text narrows the page.
    /// </summary>
    public async Task<PaginatedResult<Driver>> Driver_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[] includes = null!)
    {
        var result = await _driverService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
        
        return result;
    }

    public async Task<Driver?> Driver_GetFirstAsync(List<SerializableOrderCriterion> serializableOrderCriterion = null!, string[] includes = null!)
    {
        // Uses the same conversion as the document methods, for the Driver type. A missing list
        // again becomes null rather than empty, and no type or series scope is involved.
        List<OrderCriterion<Driver>> orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Driver>(soc)).ToList()!;
        var result = await _driverService.GetFirstAsync(orderCriterion, includes);
        
        return result;
    }

    public async Task<Driver?> Driver_GetLastAsync(List<SerializableOrderCriterion> serializableOrderCriterion = null!, string[] includes = null!)
    {
        List<OrderCriterion<Driver>> orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Driver>(soc)).ToList()!;
        var result = await _driverService.GetLastAsync(orderCriterion, includes);
        
        return result;
    }

    /// <summary>
    /// Steps from currentId under the converted ordering. A null result, such as when the service
    /// finds nothing after currentId, is returned to the caller as is.
    /// </summary>
    public async Task<Driver?> Driver_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> serializableOrderCriterion = null!, string[] includes = null!)
    {
        List<OrderCriterion<Driver>> orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Driver>(soc)).ToList()!;
        var result = await _driverService.GetNextAsync(currentId, orderCriterion, includes);
        
        return result;
    }

    public async Task<Driver?> Driver_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> serializableOrderCriterion = null!, string[] includes = null!)
    {
        List<OrderCriterion<Driver>> orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Driver>(soc)).ToList()!;
        var result = await _driverService.GetPreviousAsync(currentId, orderCriterion, includes);
        
        return result;
    }

    public async Task<Guid> Driver_AddAsync(Driver driver)
    {
        var result = await _driverService.AddAsync(driver);
        
        // The notice goes out only after the service call completes and carries the new id from
        // its result. Because the send task is assigned to a discard and not awaited, the caller
        // gets the id back without waiting for delivery to the other clients. A failed send also
        // does not surface to the caller as an exception.
        _ = Clients.Others.Driver_Created(result);

        return result;
    }

    public async Task<Guid> Driver_UpdateAsync(Driver driver)
    {
        var result = await _driverService.UpdateAsync(driver);
        
        // Other clients receive the Guid the service returned from the update, not an id read from
        // the driver argument. The delete method below does the opposite.
        _ = Clients.Others.Driver_Updated(result);

        return result;
    }

    public async Task<bool> Driver_DeleteAsync(Driver driver)
    {
        var result = await _driverService.DeleteAsync(driver);
        
       // The id comes from the driver the client sent, not from the service result, and Value
       // throws if that Id is null. Others are told of the delete only when the service returns
       // true.
        if (result)
            _ = Clients.Others.Driver_Deleted(driver.Id!.Value);

        return result;
    }

    public async Task<SaveManyResult> Driver_SaveManyAsync(List<Driver> drivers)
    {
        var result = await _driverService.SaveManyAsync(drivers);
        
        // CreatedIds and UpdatedIds from the SaveManyResult go out together in one Drivers_Changed
        // notice, and the deleted-ids slot is always a new empty list. The notice is sent
        // unconditionally, even when both id lists are empty.
        _ = Clients.Others.Drivers_Changed(result.CreatedIds, result.UpdatedIds, new List<Guid>());

        return result;
    }

    /// <summary>
    /// Lists egg defects. Only includes and includeDeleted shape the request, since there is no
    /// search or filter.
    /// </summary>
    public async Task<List<EggDefect>> EggDefect_GetAllAsync(string[] includes = null!, bool includeDeleted = false)
    {
        var result = await _eggDefectService.GetAllAsync(includes, includeDeleted);
        
        return result;
    }

    public async Task<List<EggGraderType>> EggGraderType_GetAllAsync(string[] includes = null!, bool includeDeleted = false)
    {
        var result = await _eggGraderTypeService.GetAllAsync(includes, includeDeleted);
        
        return result;
    }

    public async Task<List<EggGraderType>> EggGraderType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null!, bool includeDeleted = false)
    {
        var result = await _eggGraderTypeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        
        return result;
    }

    public async Task<EggGraderType?> EggGraderType_FindByIdAsync(Guid id, string[] includes = null!)
    {
        var result = await _eggGraderTypeService.FindByIdAsync(id, includes);
        
        return result;
    }

    public async Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetAllAsync(string[] includes = null!, bool includeDeleted = false)
    {
        var result = await _eggGraderProductionSystemMappingService.GetAllAsync(includes, includeDeleted);
        
        return result;
    }

    public async Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null!, bool includeDeleted = false)
    {
        var result = await _eggGraderProductionSystemMappingService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        
        return result;
    }

    public async Task<EggGraderProductionSystemMapping?> EggGraderProductionSystemMapping_FindByIdAsync(Guid id, string[] includes = null!)
    {
        var result = await _eggGraderProductionSystemMappingService.FindByIdAsync(id, includes);
        
        return result;
    }

    /// <summary>
    /// Returns the production system mappings belonging to one egg grader, looked up by
    /// eggGraderId, with optional includes forwarded to the service.
    /// </summary>
    public async Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetByEggGraderIdAsync(Guid eggGraderId, string[] includes = null!)
    {
        var result = await _eggGraderProductionSystemMappingService.GetByEggGraderIdAsync(eggGraderId, includes);
        
        return result;
    }

    /// <summary>
    /// Adding, updating and deleting grader production system mappings returns the service result
    /// directly and sends no notice from here. Other clients would see such changes by querying
    /// again, for example through the GetUpdatedSinceAsync method above.
    /// </summary>
    public async Task<Guid> EggGraderProductionSystemMapping_AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
    {
        var result = await _eggGraderProductionSystemMappingService.AddAsync(eggGraderProductionSystemMapping);
        
        return result;
    }

    public async Task<Guid> EggGraderProductionSystemMapping_UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
    {
        var result = await _eggGraderProductionSystemMappingService.UpdateAsync(eggGraderProductionSystemMapping);
        
        return result;
    }

    /// <summary>
    /// The bool from the service is returned without being inspected, so no notice depends on it
    /// here, unlike Driver_DeleteAsync.
    /// </summary>
    public async Task<bool> EggGraderProductionSystemMapping_DeleteAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
    {
        var result = await _eggGraderProductionSystemMappingService.DeleteAsync(eggGraderProductionSystemMapping);
        
        return result;
    }

    /// <summary>
    /// The search text and EggGraderFilter both go to the service. The filter's null-forgiving
    /// default lets a client omit it, in which case null is what the service receives.
    /// </summary>
    public async Task<List<EggGrader>> EggGrader_GetAllAsync(string? search = null, EggGraderFilter filter = null!, string[] includes = null!, bool includeDeleted = false)
    {
        var result = await _eggGraderService.GetAllAsync(search, filter, includes, includeDeleted);
        
        return result;
    }
}
