/*
 * Implements the hub interface as a client-side proxy. Every method forwards its call to the hub
 * method of the same name over `connection`, passing its parameters by position. Each returns the
 * task that the SignalR client's InvokeAsync produces. No method keeps state or reshapes data, and
 * the shared `connection` is the only thing any of them touch, so it must be started before any
 * call is made. A server-side exception or a lost connection makes the returned task fail. Method
 * names, argument order and types here must stay aligned with the server hub.
 */
#nullable enable annotations
#pragma warning disable CS1591 // Disable missing XML comment warning for generated proxy
#pragma warning disable CS0162 // Disable "unreachable code" warning for FireAndForget

namespace Bralebex.Client.Proxies;

using System.Collections.Generic;

using System.Buffers;
using System.Collections.Frozen;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.AspNetCore.SignalR.Client;
using Nerdbank.MessagePack.SignalR;
using PolyType;

public static partial class HubConnectionExtensions { private sealed partial class GeneratedIApiHub : global::Bralebex.Core.Interfaces.IApiHub
{
    /// <summary>
    /// Sends the barcode and the include list unchanged. A null barcode or null includes travels as
    /// a null argument rather than being omitted, so the hub always receives exactly two arguments
    /// in this order.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.Document?> Document_FindByBarcodeAsync(string? barcode, string?[]? includes)
    {
        // The string literal is the hub method name the server dispatches on. Renaming the C#
        // method leaves this literal as it is, so both must be edited together or calls stop
        // reaching the intended hub method.
        return connection.InvokeAsync<global::Bralebex.Core.Entities.Document?>("Document_FindByBarcodeAsync", barcode, includes);
    }

    /// <summary>
    /// Passes the Guid id and includes by position. The result type is nullable, so if the hub
    /// replies with null the task completes with null rather than failing.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.Document?> Document_FindByRelatedDocumentIdAsync(global::System.Guid id, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Entities.Document?>("Document_FindByRelatedDocumentIdAsync", id, includes);
    }

    /// <summary>
    /// Forwards six arguments in declared order. For example, pageNumber 2, pageSize 25, search
    /// "abc", a filter, null criteria and null includes send exactly those six values, which the
    /// hub must accept in that sequence. Whether page numbers start at zero or one is left to the
    /// server.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Document>> Document_GetPaginatedAsync(int pageNumber, int pageSize, string? search, global::Bralebex.Core.Filters.DocumentFilter filter, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Document>>("Document_GetPaginatedAsync", pageNumber, pageSize, search, filter, orderCriteria, includes);
    }

    /// <summary>
    /// Sends the document type id and series id ahead of the ordering criteria. The criteria are
    /// passed as a list of serializable criteria, so the hub applies the ordering that decides
    /// which document counts as first.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.Document?> Document_GetFirstAsync(global::System.Guid documentTypeId, global::System.Guid seriesId, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Entities.Document?>("Document_GetFirstAsync", documentTypeId, seriesId, orderCriteria, includes);
    }

    /// <summary>
    /// Uses the same four arguments in the same order as Document_GetFirstAsync. Only the hub
    /// method name differs, so the server tells first from last by that name alone.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.Document?> Document_GetLastAsync(global::System.Guid documentTypeId, global::System.Guid seriesId, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Entities.Document?>("Document_GetLastAsync", documentTypeId, seriesId, orderCriteria, includes);
    }

    /// <summary>
    /// Inserts currentId as the third argument, between the series id and the ordering criteria.
    /// Swapping any of the three Guid parameters would still compile, because they share one type,
    /// but would send the wrong ids to the hub.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.Document?> Document_GetNextAsync(global::System.Guid documentTypeId, global::System.Guid seriesId, global::System.Guid currentId, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Entities.Document?>("Document_GetNextAsync", documentTypeId, seriesId, currentId, orderCriteria, includes);
    }

    /// <summary>
    /// Uses the same argument layout as Document_GetNextAsync. The three Guid values cannot be told
    /// apart on the wire, so their order must match the hub's parameter order exactly.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.Document?> Document_GetPreviousAsync(global::System.Guid documentTypeId, global::System.Guid seriesId, global::System.Guid currentId, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Entities.Document?>("Document_GetPreviousAsync", documentTypeId, seriesId, currentId, orderCriteria, includes);
    }

    /// <summary>
    /// Calls the non-generic InvokeAsync, so the task carries no value. It completes once the hub
    /// reports the invocation finished, and a server failure still surfaces through it.
    /// </summary>
    public global::System.Threading.Tasks.Task Document_SetDocumentStatusAsync(global::System.Guid documentId, string documentStatusCode)
    {
        return connection.InvokeAsync("Document_SetDocumentStatusAsync", documentId, documentStatusCode);
    }

    /// <summary>
    /// Returns the Guid the hub sends back. The document parameter is nullable and is forwarded
    /// even when null, so any rejection of a null document happens on the server.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Guid> Document_SaveDocumentAsync(global::Bralebex.Core.Entities.Document? document)
    {
        return connection.InvokeAsync<global::System.Guid>("Document_SaveDocumentAsync", document);
    }

    /// <summary>
    /// Sends the handling unit id list as a single argument, not spread into separate arguments.
    /// The returned list is nullable as declared, so callers must handle a null reply.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::System.Guid>?> Document_MoveHandlingUnitsAsync(global::System.Guid seriesId, global::System.Guid destinationLocationId, global::System.Collections.Generic.List<global::System.Guid> handlingUnitIds)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::System.Guid>?>("Document_MoveHandlingUnitsAsync", seriesId, destinationLocationId, handlingUnitIds);
    }

    /// <summary>
    /// Deserializes the hub's reply into a dictionary keyed by Guid with decimal values. A null id
    /// list is still sent as one null argument.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.Dictionary<global::System.Guid, decimal>> Document_GetFulfilledQuantitiesAsync(global::System.Collections.Generic.List<global::System.Guid>? orderDocumentIds)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.Dictionary<global::System.Guid, decimal>>("Document_GetFulfilledQuantitiesAsync", orderDocumentIds);
    }

    /// <summary>
    /// Unlike the two neighbouring fulfilment calls, this one takes a non-nullable id list. The
    /// proxy does no checking of its own before sending it.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.Dictionary<global::System.Guid, global::Bralebex.Core.Enums.FulfillmentStateCode>> Document_GetFulfilmentStatesAsync(global::System.Collections.Generic.List<global::System.Guid> orderDocumentIds)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.Dictionary<global::System.Guid, global::Bralebex.Core.Enums.FulfillmentStateCode>>("Document_GetFulfilmentStatesAsync", orderDocumentIds);
    }

    /// <summary>
    /// Uses the same single-argument shape as the fulfilled-quantities call, but the dictionary
    /// values are deserialized as FulfillmentSummary objects.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.Dictionary<global::System.Guid, global::Bralebex.Core.ValueObjects.FulfillmentSummary>> Document_GetFulfilmentSummariesAsync(global::System.Collections.Generic.List<global::System.Guid>? orderDocumentIds)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.Dictionary<global::System.Guid, global::Bralebex.Core.ValueObjects.FulfillmentSummary>>("Document_GetFulfilmentSummariesAsync", orderDocumentIds);
    }

    /// <summary>
    /// Passes the optional date as a nullable DateTime, so a null date stays distinct from any real
    /// date on the wire. The production system id list follows as the second argument.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.OutstandingOrderDemandEntry>> Document_GetOutstandingOrderDemandAsync(global::System.DateTime? minPromisedDeliveryDate, global::System.Collections.Generic.List<global::System.Guid>? eggProductionSystemIds)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.OutstandingOrderDemandEntry>>("Document_GetOutstandingOrderDemandAsync", minPromisedDeliveryDate, eggProductionSystemIds);
    }

    /// <summary>
    /// Returns the lines for one document id. The includes list is forwarded exactly as given.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentLine>> DocumentLine_GetByDocumentIdAsync(global::System.Guid documentId, string?[]? includes)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentLine>>("DocumentLine_GetByDocumentIdAsync", documentId, includes);
    }

    /// <summary>
    /// The parameter is named document but carries a DocumentLine. The hub receives it as the only
    /// argument and replies with a Guid.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Guid> DocumentLine_AddAsync(global::Bralebex.Core.Entities.DocumentLine? document)
    {
        return connection.InvokeAsync<global::System.Guid>("DocumentLine_AddAsync", document);
    }

    /// <summary>
    /// Takes a non-nullable line, unlike DocumentLine_AddAsync, yet both send one argument and
    /// expect a Guid back. The two calls differ on the wire only by hub method name.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Guid> DocumentLine_UpdateAsync(global::Bralebex.Core.Entities.DocumentLine document)
    {
        return connection.InvokeAsync<global::System.Guid>("DocumentLine_UpdateAsync", document);
    }

    /// <summary>
    /// Both the parameter list and the returned list are nullable-annotated. Because nullability
    /// here is annotations only, no compiler warning enforces either annotation inside this file.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentLineAllocation>?> DocumentLineAllocation_GetByDocumentLineIdAsync(global::System.Guid documentLineId, string?[]? includes)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentLineAllocation>?>("DocumentLineAllocation_GetByDocumentLineIdAsync", documentLineId, includes);
    }

    /// <summary>
    /// Sends four arguments in the order search, filter, includes, includeDeleted. The bool is
    /// always sent, so the hub never has to fill in a default for it.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentType>> DocumentType_GetAllAsync(string? search, global::Bralebex.Core.Filters.DocumentTypeFilter? filter, string?[]? includes, bool includeDeleted)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentType>>("DocumentType_GetAllAsync", search, filter, includes, includeDeleted);
    }

    /// <summary>
    /// Forwards the DateTime with no conversion to UTC or local time, followed by includes and the
    /// deleted flag.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentType>> DocumentType_GetUpdatedSinceAsync(global::System.DateTime dateTime, string?[]? includes, bool includeDeleted)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentType>>("DocumentType_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// Takes no search or filter, only the include list and the deleted flag, so the hub receives
    /// two arguments.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentStatus>> DocumentStatus_GetAllAsync(string?[]? includes, bool includeDeleted)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentStatus>>("DocumentStatus_GetAllAsync", includes, includeDeleted);
    }

    /// <summary>
    /// Performs a single-entity lookup. A missing mapping arrives as a null result rather than a
    /// failure, provided the hub replies with null.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.DocumentTypeDocumentStatusMapping?> DocumentTypeDocumentStatusMapping_FindByIdAsync(global::System.Guid id, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Entities.DocumentTypeDocumentStatusMapping?>("DocumentTypeDocumentStatusMapping_FindByIdAsync", id, includes);
    }

    /// <summary>
    /// Same two-argument shape as the other GetAll calls that take no search text.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetAllAsync(string?[]? includes, bool includeDeleted)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentTypeDocumentStatusMapping>>("DocumentTypeDocumentStatusMapping_GetAllAsync", includes, includeDeleted);
    }

    /// <summary>
    /// Sends the document type id first and the include list second.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync(global::System.Guid documentTypeId, string?[]? includes)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentTypeDocumentStatusMapping>>("DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync", documentTypeId, includes);
    }

    /// <summary>
    /// Sends three arguments in the same order as the other GetUpdatedSince calls: date, includes,
    /// deleted flag.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync(global::System.DateTime dateTime, string?[]? includes, bool includeDeleted)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentTypeDocumentStatusMapping>>("DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// The parameter is named seriesId but is forwarded as the only identifier for this driver
    /// lookup. The hub binds it by position, not by name.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.Driver?> Driver_FindByIdAsync(global::System.Guid seriesId, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Entities.Driver?>("Driver_FindByIdAsync", seriesId, includes);
    }

    /// <summary>
    /// The code is non-nullable but is sent unchecked, alongside the include list.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.Driver?> Driver_FindByCodeAsync(string code, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Entities.Driver?>("Driver_FindByCodeAsync", code, includes);
    }

    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Driver>> Driver_GetAllAsync(string?[]? includes, bool includeDeleted)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Driver>>("Driver_GetAllAsync", includes, includeDeleted);
    }

    /// <summary>
    /// A caller doing incremental sync passes the last known timestamp here. What counts as updated
    /// since that moment is decided by the hub.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Driver>> Driver_GetUpdatedSinceAsync(global::System.DateTime dateTime, string?[]? includes, bool includeDeleted)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Driver>>("Driver_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// Driver paging sends four arguments, leaving out the filter and ordering list that
    /// Document_GetPaginatedAsync includes. For example, (1, 50, null, null) sends exactly those
    /// four values.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Driver>> Driver_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Driver>>("Driver_GetPaginatedAsync", pageNumber, pageSize, search, includes);
    }

    /// <summary>
    /// Unlike the document navigation calls, driver navigation takes no type or series ids, only
    /// the ordering criteria and includes.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.Driver?> Driver_GetFirstAsync(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Entities.Driver?>("Driver_GetFirstAsync", orderCriteria, includes);
    }

    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.Driver?> Driver_GetLastAsync(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Entities.Driver?>("Driver_GetLastAsync", orderCriteria, includes);
    }

    /// <summary>
    /// currentId comes first here, so the hub's driver navigation expects three arguments rather
    /// than the five of the document version.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.Driver?> Driver_GetNextAsync(global::System.Guid currentId, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Entities.Driver?>("Driver_GetNextAsync", currentId, orderCriteria, includes);
    }

    /// <summary>
    /// Same three-argument layout as Driver_GetNextAsync. Only the hub method name selects the
    /// direction.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.Driver?> Driver_GetPreviousAsync(global::System.Guid currentId, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Entities.Driver?>("Driver_GetPreviousAsync", currentId, orderCriteria, includes);
    }

    /// <summary>
    /// Add and update both send the whole driver object as one argument and expect a Guid reply.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Guid> Driver_AddAsync(global::Bralebex.Core.Entities.Driver driver)
    {
        return connection.InvokeAsync<global::System.Guid>("Driver_AddAsync", driver);
    }

    public global::System.Threading.Tasks.Task<global::System.Guid> Driver_UpdateAsync(global::Bralebex.Core.Entities.Driver driver)
    {
        return connection.InvokeAsync<global::System.Guid>("Driver_UpdateAsync", driver);
    }

    /// <summary>
    /// Returns the bool the hub sends back. The proxy passes a false result to the caller without
    /// interpreting it.
    /// </summary>
    public global::System.Threading.Tasks.Task<bool> Driver_DeleteAsync(global::Bralebex.Core.Entities.Driver driver)
    {
        return connection.InvokeAsync<bool>("Driver_DeleteAsync", driver);
    }

    /// <summary>
    /// Sends the whole driver list as one argument. The hub's SaveManyResult comes back as a single
    /// deserialized object, not per-item results.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Interfaces.SaveManyResult> Driver_SaveManyAsync(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Driver> drivers)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Interfaces.SaveManyResult>("Driver_SaveManyAsync", drivers);
    }

    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderType>> EggGraderType_GetAllAsync(string?[]? includes, bool includeDeleted)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderType>>("EggGraderType_GetAllAsync", includes, includeDeleted);
    }

    /// <summary>
    /// The date is forwarded unconverted, as in the other GetUpdatedSince calls.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderType>> EggGraderType_GetUpdatedSinceAsync(global::System.DateTime dateTime, string?[]? includes, bool includeDeleted)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderType>>("EggGraderType_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// Looks up a single grader type by id and returns null when the hub replies with null.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.EggGraderType?> EggGraderType_FindByIdAsync(global::System.Guid id, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Entities.EggGraderType?>("EggGraderType_FindByIdAsync", id, includes);
    }

    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetAllAsync(string?[]? includes, bool includeDeleted)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>>("EggGraderProductionSystemMapping_GetAllAsync", includes, includeDeleted);
    }

    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetUpdatedSinceAsync(global::System.DateTime dateTime, string?[]? includes, bool includeDeleted)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>>("EggGraderProductionSystemMapping_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
    }

    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping?> EggGraderProductionSystemMapping_FindByIdAsync(global::System.Guid id, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping?>("EggGraderProductionSystemMapping_FindByIdAsync", id, includes);
    }

    /// <summary>
    /// The parameter named id is forwarded as the only identifier for this by-egg-grader mapping
    /// query.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetByEggGraderIdAsync(global::System.Guid id, string?[]? includes)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>>("EggGraderProductionSystemMapping_GetByEggGraderIdAsync", id, includes);
    }

    /// <summary>
    /// Add, update and delete for mappings each send the whole mapping object as one argument. They
    /// differ only by hub name and return type.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Guid> EggGraderProductionSystemMapping_AddAsync(global::Bralebex.Core.Entities.EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
    {
        return connection.InvokeAsync<global::System.Guid>("EggGraderProductionSystemMapping_AddAsync", eggGraderProductionSystemMapping);
    }

    public global::System.Threading.Tasks.Task<global::System.Guid> EggGraderProductionSystemMapping_UpdateAsync(global::Bralebex.Core.Entities.EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
    {
        return connection.InvokeAsync<global::System.Guid>("EggGraderProductionSystemMapping_UpdateAsync", eggGraderProductionSystemMapping);
    }

    public global::System.Threading.Tasks.Task<bool> EggGraderProductionSystemMapping_DeleteAsync(global::Bralebex.Core.Entities.EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
    {
        return connection.InvokeAsync<bool>("EggGraderProductionSystemMapping_DeleteAsync", eggGraderProductionSystemMapping);
    }

    /// <summary>
    /// The filter is nullable here, while the document paging filter is not. Both are forwarded
    /// unchanged.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGrader>> EggGrader_GetAllAsync(string? search, global::Bralebex.Core.Filters.EggGraderFilter? filter, string?[]? includes, bool includeDeleted)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGrader>>("EggGrader_GetAllAsync", search, filter, includes, includeDeleted);
    }

    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGrader>> EggGrader_GetUpdatedSinceAsync(global::System.DateTime dateTime, string?[]? includes, bool includeDeleted)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGrader>>("EggGrader_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// Sends five arguments: the paging pair, then search, filter and includes. Dropping or
    /// reordering one would shift every later argument on the hub side.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggGrader>> EggGrader_GetPaginatedAsync(int pageNumber, int pageSize, string? search, global::Bralebex.Core.Filters.EggGraderFilter? filter, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggGrader>>("EggGrader_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);
    }

    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.EggGrader?> EggGrader_FindByIdAsync(global::System.Guid id, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Entities.EggGrader?>("EggGrader_FindByIdAsync", id, includes);
    }

    /// <summary>
    /// Looks up a grader by its code. A null reply completes the task with null.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::Bralebex.Core.Entities.EggGrader?> EggGrader_FindByCodeAsync(string code, string?[]? includes)
    {
        return connection.InvokeAsync<global::Bralebex.Core.Entities.EggGrader?>("EggGrader_FindByCodeAsync", code, includes);
    }

    public global::System.Threading.Tasks.Task<global::System.Guid> EggGrader_AddAsync(global::Bralebex.Core.Entities.EggGrader eggGrader)
    {
        return connection.InvokeAsync<global::System.Guid>("EggGrader_AddAsync", eggGrader);
    }

    public global::System.Threading.Tasks.Task<global::System.Guid> EggGrader_UpdateAsync(global::Bralebex.Core.Entities.EggGrader eggGrader)
    {
        return connection.InvokeAsync<global::System.Guid>("EggGrader_UpdateAsync", eggGrader);
    }

    public global::System.Threading.Tasks.Task<bool> EggGrader_DeleteAsync(global::Bralebex.Core.Entities.EggGrader eggGrader)
    {
        return connection.InvokeAsync<bool>("EggGrader_DeleteAsync", eggGrader);
    }

    /// <summary>
    /// Makes a non-generic invoke with three arguments, the last being a StockLevelReference value
    /// object. The task completes without a result once the hub finishes.
    /// </summary>
    public global::System.Threading.Tasks.Task EggGrader_LoadConsumableAsync(global::System.Guid eggGraderId, global::System.Guid eggGraderEquipmentId, global::Bralebex.Core.ValueObjects.StockLevelReference stockLevel)
    {
        return connection.InvokeAsync("EggGrader_LoadConsumableAsync", eggGraderId, eggGraderEquipmentId, stockLevel);
    }

    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderProduct>> EggGraderProduct_GetAllAsync(string?[]? includes, bool includeDeleted)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderProduct>>("EggGraderProduct_GetAllAsync", includes, includeDeleted);
    }

    /// <summary>
    /// Sends the grader id first and the include list second.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderProduct>> EggGraderProduct_GetByEggGraderIdAsync(global::System.Guid eggGraderId, string?[]? includes)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderProduct>>("EggGraderProduct_GetByEggGraderIdAsync", eggGraderId, includes);
    }

    /// <summary>
    /// Offers one save entry point that returns a Guid, instead of the separate add and update
    /// calls used for drivers and egg graders.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Guid> EggGraderProduct_SaveAsync(global::Bralebex.Core.Entities.EggGraderProduct eggGraderProduct)
    {
        return connection.InvokeAsync<global::System.Guid>("EggGraderProduct_SaveAsync", eggGraderProduct);
    }

    /// <summary>
    /// Same two-argument shape as the other GetAll calls that take no search text.
    /// </summary>
    public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggDefect>> EggDefect_GetAllAsync(string?[]? includes, bool includeDeleted)
    {
        return connection.InvokeAsync<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggDefect>>("EggDefect_GetAllAsync", includes, includeDeleted);
    }
}
}
