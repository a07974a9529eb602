/*
 * Implements part of the IApiHub contract on the client by turning each interface call into a
 * SignalR hub invocation over the class's connection. Every member is a one-line forwarder. It
 * passes its arguments, in declaration order, to InvokeAsync with a hub method name string
 * identical to the member name. The returned Task completes once the server's reply is
 * deserialized into the declared type. No state is kept here beyond that connection, so calls can
 * come in any order, but the connection must be started: SignalR faults the task when it is not
 * connected or when the hub method throws.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using Bralebex.Core.Filters;
using Bralebex.Core.Common;
using Bralebex.Core.ValueObjects;
namespace Bralebex.Client.Proxies;

public static partial class HubConnectionExtensions
{
    private sealed partial class GeneratedIApiHub
     :  IApiHub
     {
               /// <summary>
               /// Only the includes array and the deleted-rows flag are sent; there is no search or
               /// filter, unlike the producer site listing below. SignalR binds hub arguments by
               /// position, so reordering these parameters without changing the server still
               /// compiles but breaks the call at runtime.
               /// </summary>
               public Task<System.Collections.Generic.List<Bralebex.Core.Entities.EggGrade>> EggGrade_GetAllAsync(string?[] includes, bool includeDeleted) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.EggGrade>>("EggGrade_GetAllAsync", includes, includeDeleted);
        
        /// <summary>
        /// The ? on the result is only a compile-time annotation. A null reply is passed straight
        /// through, so callers must check for null themselves.
        /// </summary>
        public Task<Bralebex.Core.Entities.EggProducerSite?> EggProducerSite_FindByIdAsync(System.Guid id, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.EggProducerSite?>("EggProducerSite_FindByIdAsync", id, includes);
        
        /// <summary>
        /// The code string is forwarded exactly as given; no trimming or case change happens on
        /// this side.
        /// </summary>
        public Task<Bralebex.Core.Entities.EggProducerSite?> EggProducerSite_FindByCodeAsync(string code, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.EggProducerSite?>("EggProducerSite_FindByCodeAsync", code, includes);
        
        /// <summary>
        /// Arguments go out in the order search, filter, includes, includeDeleted. A null search or
        /// filter is sent as null rather than omitted, because every parameter always occupies its
        /// slot in the invocation.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.EggProducerSite>> EggProducerSite_GetAllAsync(string? search, Bralebex.Core.Filters.EggProducerSiteFilter? filter, string?[] includes, bool includeDeleted) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.EggProducerSite>>("EggProducerSite_GetAllAsync", search, filter, includes, includeDeleted);
        
        /// <summary>
        /// Page number and page size are forwarded unchecked, so zero or negative values reach the
        /// server as they are. The reply is a single PaginatedResult rather than a bare list.
        /// </summary>
        public Task<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>> EggProducerSite_GetPaginatedAsync(int pageNumber, int pageSize, string? search, Bralebex.Core.Filters.EggProducerSiteFilter? filter, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>>("EggProducerSite_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);
        
        /// <summary>
        /// The DateTime is forwarded with whatever Kind it already carries; no conversion to UTC is
        /// done here before sending.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.EggProducerSite>> EggProducerSite_GetUpdatedSinceAsync(System.DateTime dateTime, Bralebex.Core.Filters.EggProducerSiteFilter? filter, string?[] includes, bool includeDeleted) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.EggProducerSite>>("EggProducerSite_GetUpdatedSinceAsync", dateTime, filter, includes, includeDeleted);
        
        /// <summary>
        /// The order criteria list may be null, and it is sent as null in that case. The includes
        /// array still follows it as the second positional argument.
        /// </summary>
        public Task<Bralebex.Core.Entities.EggProducerSite?> EggProducerSite_GetFirstAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.EggProducerSite?>("EggProducerSite_GetFirstAsync", orderCriteria, includes);
        
        /// <summary>
        /// Mirrors the first-record call with an identical argument list; only the hub method name
        /// string differs.
        /// </summary>
        public Task<Bralebex.Core.Entities.EggProducerSite?> EggProducerSite_GetLastAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.EggProducerSite?>("EggProducerSite_GetLastAsync", orderCriteria, includes);
        
        /// <summary>
        /// The current id is sent before the criteria, matching the positional order the hub
        /// receives. The result may be null, which callers must handle.
        /// </summary>
        public Task<Bralebex.Core.Entities.EggProducerSite?> EggProducerSite_GetNextAsync(System.Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.EggProducerSite?>("EggProducerSite_GetNextAsync", currentId, orderCriteria, includes);
        
        /// <summary>
        /// Same argument layout as the next-record call above; only the hub method name string
        /// changes.
        /// </summary>
        public Task<Bralebex.Core.Entities.EggProducerSite?> EggProducerSite_GetPreviousAsync(System.Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.EggProducerSite?>("EggProducerSite_GetPreviousAsync", currentId, orderCriteria, includes);
        
        /// <summary>
        /// Add, update and save all forward one whole entity and read back a Guid. The only
        /// difference between them on this side is which hub method name is invoked.
        /// </summary>
        public Task<System.Guid> EggProducerSite_AddAsync(Bralebex.Core.Entities.EggProducerSite eggGrader) => connection.InvokeAsync<System.Guid>("EggProducerSite_AddAsync", eggGrader);
        
        /// <summary>
        /// The reply is deserialized as a Guid, the same as for add and save.
        /// </summary>
        public Task<System.Guid> EggProducerSite_UpdateAsync(Bralebex.Core.Entities.EggProducerSite eggGrader) => connection.InvokeAsync<System.Guid>("EggProducerSite_UpdateAsync", eggGrader);
        
        /// <summary>
        /// Like add and update, this sends the full entity object in a single invocation.
        /// </summary>
        public Task<System.Guid> EggProducerSite_SaveAsync(Bralebex.Core.Entities.EggProducerSite eggGrader) => connection.InvokeAsync<System.Guid>("EggProducerSite_SaveAsync", eggGrader);
        
        /// <summary>
        /// The server's answer comes back as a bool. A hub-side exception faults the task instead
        /// of yielding false.
        /// </summary>
        public Task<bool> EggProducerSite_DeleteAsync(Bralebex.Core.Entities.EggProducerSite eggGrader) => connection.InvokeAsync<bool>("EggProducerSite_DeleteAsync", eggGrader);
        
        /// <summary>
        /// Production systems expose only these two read calls in this file, and neither takes a
        /// search or filter argument.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.EggProductionSystem>> EggProductionSystem_GetAllAsync(string?[] includes, bool includeDeleted) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.EggProductionSystem>>("EggProductionSystem_GetAllAsync", includes, includeDeleted);
        
        /// <summary>
        /// The timestamp, includes and deleted flag are sent in that order. Unlike the producer
        /// site variant, no filter slot is sent.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.EggProductionSystem>> EggProductionSystem_GetUpdatedSinceAsync(System.DateTime dateTime, string?[] includes, bool includeDeleted) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.EggProductionSystem>>("EggProductionSystem_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        
        /// <summary>
        /// Lookup by Guid with an includes array; a null reply is passed through unchanged.
        /// </summary>
        public Task<Bralebex.Core.Entities.EggSize?> EggSize_FindByIdAsync(System.Guid id, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.EggSize?>("EggSize_FindByIdAsync", id, includes);
        
        /// <summary>
        /// Same (includes, includeDeleted) shape as the other unfiltered list calls in this class.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.EggSize>> EggSize_GetAllAsync(string?[] includes, bool includeDeleted) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.EggSize>>("EggSize_GetAllAsync", includes, includeDeleted);
        
        /// <summary>
        /// Paging without a filter argument, so only page number, page size, search and includes
        /// are sent.
        /// </summary>
        public Task<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggSize>> EggSize_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggSize>>("EggSize_GetPaginatedAsync", pageNumber, pageSize, search, includes);
        
        /// <summary>
        /// The DateTime is forwarded untouched, as in the other updated-since calls.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.EggSize>> EggSize_GetUpdatedSinceAsync(System.DateTime dateTime, string?[] includes, bool includeDeleted) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.EggSize>>("EggSize_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        
        /// <summary>
        /// The nullable order criteria list is sent as null when absent.
        /// </summary>
        public Task<Bralebex.Core.Entities.EggSize?> EggSize_GetFirstAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.EggSize?>("EggSize_GetFirstAsync", orderCriteria, includes);
        
        /// <summary>
        /// Shares its argument list with the first-size call; only the method name string differs.
        /// </summary>
        public Task<Bralebex.Core.Entities.EggSize?> EggSize_GetLastAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.EggSize?>("EggSize_GetLastAsync", orderCriteria, includes);
        
        /// <summary>
        /// The current id goes first, then criteria, then includes.
        /// </summary>
        public Task<Bralebex.Core.Entities.EggSize?> EggSize_GetNextAsync(System.Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.EggSize?>("EggSize_GetNextAsync", currentId, orderCriteria, includes);
        
        /// <summary>
        /// Positional order matches the next-size call.
        /// </summary>
        public Task<Bralebex.Core.Entities.EggSize?> EggSize_GetPreviousAsync(System.Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.EggSize?>("EggSize_GetPreviousAsync", currentId, orderCriteria, includes);
        
        /// <summary>
        /// This save call is the only size write operation in this class; it returns the Guid from
        /// the server's reply.
        /// </summary>
        public Task<System.Guid> EggSize_SaveAsync(Bralebex.Core.Entities.EggSize eggSize) => connection.InvokeAsync<System.Guid>("EggSize_SaveAsync", eggSize);
        
        /// <summary>
        /// Employee lookup by Guid; a null reply is returned as null.
        /// </summary>
        public Task<Bralebex.Core.Entities.Employee?> Employee_FindByIdAsync(System.Guid id, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.Employee?>("Employee_FindByIdAsync", id, includes);
        
        /// <summary>
        /// The code is forwarded unmodified.
        /// </summary>
        public Task<Bralebex.Core.Entities.Employee?> Employee_FindByCodeAsync(string code, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.Employee?>("Employee_FindByCodeAsync", code, includes);
        
        /// <summary>
        /// The argument order here is timestamp, includes, deleted flag.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.Employee>> Employee_GetUpdatedSinceAsync(System.DateTime dateTime, string?[] includes, bool includeDeleted) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.Employee>>("Employee_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        
        /// <summary>
        /// Unfiltered listing with the same two arguments as the other GetAll calls.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.Employee>> Employee_GetAllAsync(string?[] includes, bool includeDeleted) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.Employee>>("Employee_GetAllAsync", includes, includeDeleted);
        
        /// <summary>
        /// Page values are sent unchecked, as with the other paginated calls.
        /// </summary>
        public Task<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Employee>> Employee_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Employee>>("Employee_GetPaginatedAsync", pageNumber, pageSize, search, includes);
        
        /// <summary>
        /// Null criteria are sent as null.
        /// </summary>
        public Task<Bralebex.Core.Entities.Employee?> Employee_GetFirstAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.Employee?>("Employee_GetFirstAsync", orderCriteria, includes);
        
        /// <summary>
        /// Same argument layout as the first-employee call.
        /// </summary>
        public Task<Bralebex.Core.Entities.Employee?> Employee_GetLastAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.Employee?>("Employee_GetLastAsync", orderCriteria, includes);
        
        /// <summary>
        /// The current id precedes the criteria in the invocation.
        /// </summary>
        public Task<Bralebex.Core.Entities.Employee?> Employee_GetNextAsync(System.Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.Employee?>("Employee_GetNextAsync", currentId, orderCriteria, includes);
        
        /// <summary>
        /// Argument order matches the next-employee call.
        /// </summary>
        public Task<Bralebex.Core.Entities.Employee?> Employee_GetPreviousAsync(System.Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.Employee?>("Employee_GetPreviousAsync", currentId, orderCriteria, includes);
        
        /// <summary>
        /// Sends the full employee object and reads back a Guid.
        /// </summary>
        public Task<System.Guid> Employee_AddAsync(Bralebex.Core.Entities.Employee employee) => connection.InvokeAsync<System.Guid>("Employee_AddAsync", employee);
        
        /// <summary>
        /// Same payload shape as add; only the hub method name string differs.
        /// </summary>
        public Task<System.Guid> Employee_UpdateAsync(Bralebex.Core.Entities.Employee employee) => connection.InvokeAsync<System.Guid>("Employee_UpdateAsync", employee);
        
        /// <summary>
        /// A false reply and a faulted task are distinct outcomes; hub errors surface as
        /// exceptions.
        /// </summary>
        public Task<bool> Employee_DeleteAsync(Bralebex.Core.Entities.Employee employee) => connection.InvokeAsync<bool>("Employee_DeleteAsync", employee);
        
        /// <summary>
        /// The whole list travels as one argument in a single hub message, so a large batch is
        /// subject to the server's maximum receive message size. The reply is one SaveManyResult
        /// for the entire batch.
        /// </summary>
        public Task<Bralebex.Core.Interfaces.SaveManyResult> Employee_SaveManyAsync(System.Collections.Generic.List<Bralebex.Core.Entities.Employee> employee) => connection.InvokeAsync<Bralebex.Core.Interfaces.SaveManyResult>("Employee_SaveManyAsync", employee);
        
        /// <summary>
        /// The reply is a Dictionary keyed by Guid. Reading it with the indexer throws
        /// KeyNotFoundException for any id the server left out, so TryGetValue suits lookups.
        /// </summary>
        public Task<System.Collections.Generic.Dictionary<System.Guid, System.Guid>> HandlingUnit_GetOriginDocumentMapAsync(System.Collections.Generic.List<System.Guid> handlingUnitIds) => connection.InvokeAsync<System.Collections.Generic.Dictionary<System.Guid, System.Guid>>("HandlingUnit_GetOriginDocumentMapAsync", handlingUnitIds);
        
        /// <summary>
        /// The parameter is named handlingUnitId, but it is still sent positionally, so only its
        /// position matters to the hub.
        /// </summary>
        public Task<Bralebex.Core.Entities.HandlingUnit?> HandlingUnit_FindByIdAsync(System.Guid handlingUnitId, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.HandlingUnit?>("HandlingUnit_FindByIdAsync", handlingUnitId, includes);
        
        /// <summary>
        /// The label code string is forwarded exactly as given.
        /// </summary>
        public Task<Bralebex.Core.Entities.HandlingUnit?> HandlingUnit_FindByLabelCodeAsync(string labelCode, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.HandlingUnit?>("HandlingUnit_FindByLabelCodeAsync", labelCode, includes);
        
        /// <summary>
        /// Arguments go out in the order search, filter, includes, includeDeleted, the same layout
        /// as the producer site listing.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.HandlingUnit>> HandlingUnit_GetAllAsync(string? search, Bralebex.Core.Filters.HandlingUnitFilter? filter, string?[] includes, bool includeDeleted) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.HandlingUnit>>("HandlingUnit_GetAllAsync", search, filter, includes, includeDeleted);
        
        /// <summary>
        /// No includes are sent because only a timestamp comes back. A null reply is passed through
        /// as a null DateTime?.
        /// </summary>
        public Task<System.DateTime?> HandlingUnit_GetLastUpdatedAtAsync(Bralebex.Core.Filters.HandlingUnitFilter? filter, bool includeDeleted) => connection.InvokeAsync<System.DateTime?>("HandlingUnit_GetLastUpdatedAtAsync", filter, includeDeleted);
        
        /// <summary>
        /// The timestamp is followed by filter, includes and the deleted flag, in that order.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.HandlingUnit>> HandlingUnit_GetUpdatedSinceAsync(System.DateTime dateTime, Bralebex.Core.Filters.HandlingUnitFilter? filter, string?[] includes, bool includeDeleted) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.HandlingUnit>>("HandlingUnit_GetUpdatedSinceAsync", dateTime, filter, includes, includeDeleted);
        
        /// <summary>
        /// The ids are typed as IEnumerable, so a lazily built sequence is enumerated when the
        /// protocol serializes the arguments.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.HandlingUnit>> HandlingUnit_GetByIdsAsync(System.Collections.Generic.IEnumerable<System.Guid> ids, string?[] includes) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.HandlingUnit>>("HandlingUnit_GetByIdsAsync", ids, includes);
        
        /// <summary>
        /// Single-entity save that returns the Guid from the reply.
        /// </summary>
        public Task<System.Guid> HandlingUnit_SaveAsync(Bralebex.Core.Entities.HandlingUnit handlingUnit) => connection.InvokeAsync<System.Guid>("HandlingUnit_SaveAsync", handlingUnit);
        
        /// <summary>
        /// The non-generic InvokeAsync still waits for the server to finish the method and faults
        /// on a hub error. It just carries no return value, unlike a fire-and-forget send.
        /// </summary>
        public Task HandlingUnit_SyncManyAsync(System.Collections.Generic.List<Bralebex.Core.Entities.HandlingUnit> handlingUnits) => connection.InvokeAsync("HandlingUnit_SyncManyAsync", handlingUnits);
        
        /// <summary>
        /// Unfiltered listing of handling unit types.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.HandlingUnitType>> HandlingUnitType_GetAllAsync(string?[] includes, bool includeDeleted) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.HandlingUnitType>>("HandlingUnitType_GetAllAsync", includes, includeDeleted);
        
        /// <summary>
        /// A null reply is returned as null.
        /// </summary>
        public Task<Bralebex.Core.Entities.HandlingUnitType?> HandlingUnitType_FindByIdAsync(System.Guid id, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.HandlingUnitType?>("HandlingUnitType_FindByIdAsync", id, includes);
        
        /// <summary>
        /// The DateTime is forwarded without any Kind conversion.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.HandlingUnitType>> HandlingUnitType_GetUpdatedSinceAsync(System.DateTime dateTime, string?[] includes, bool includeDeleted) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.HandlingUnitType>>("HandlingUnitType_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        
        /// <summary>
        /// Page values are sent unchecked.
        /// </summary>
        public Task<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.HandlingUnitType>> HandlingUnitType_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.HandlingUnitType>>("HandlingUnitType_GetPaginatedAsync", pageNumber, pageSize, search, includes);
        
        /// <summary>
        /// Null criteria are sent as null.
        /// </summary>
        public Task<Bralebex.Core.Entities.HandlingUnitType?> HandlingUnitType_GetFirstAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.HandlingUnitType?>("HandlingUnitType_GetFirstAsync", orderCriteria, includes);
        
        /// <summary>
        /// Same layout as the first-type call.
        /// </summary>
        public Task<Bralebex.Core.Entities.HandlingUnitType?> HandlingUnitType_GetLastAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.HandlingUnitType?>("HandlingUnitType_GetLastAsync", orderCriteria, includes);
        
        /// <summary>
        /// The current id goes first, then criteria, then includes.
        /// </summary>
        public Task<Bralebex.Core.Entities.HandlingUnitType?> HandlingUnitType_GetNextAsync(System.Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.HandlingUnitType?>("HandlingUnitType_GetNextAsync", currentId, orderCriteria, includes);
        
        /// <summary>
        /// Argument order matches the next-type call.
        /// </summary>
        public Task<Bralebex.Core.Entities.HandlingUnitType?> HandlingUnitType_GetPreviousAsync(System.Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[] includes) => connection.InvokeAsync<Bralebex.Core.Entities.HandlingUnitType?>("HandlingUnitType_GetPreviousAsync", currentId, orderCriteria, includes);
        
        /// <summary>
        /// Sends the full type object and returns the Guid from the reply.
        /// </summary>
        public Task<System.Guid> HandlingUnitType_AddAsync(Bralebex.Core.Entities.HandlingUnitType handlingUnitType) => connection.InvokeAsync<System.Guid>("HandlingUnitType_AddAsync", handlingUnitType);
        
        /// <summary>
        /// Same payload as add; only the hub method name string differs.
        /// </summary>
        public Task<System.Guid> HandlingUnitType_UpdateAsync(Bralebex.Core.Entities.HandlingUnitType handlingUnitType) => connection.InvokeAsync<System.Guid>("HandlingUnitType_UpdateAsync", handlingUnitType);
        
        /// <summary>
        /// The bool comes from the server's reply; errors fault the task instead.
        /// </summary>
        public Task<bool> HandlingUnitType_DeleteAsync(Bralebex.Core.Entities.HandlingUnitType handlingUnitType) => connection.InvokeAsync<bool>("HandlingUnitType_DeleteAsync", handlingUnitType);
        
        /// <summary>
        /// The two bools are positional, includeNegative before useOperationalUom. Swapping them at
        /// a call site or in this signature compiles silently but changes the query. The filter may
        /// be null.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.ValueObjects.StockLevel>> Inventory_GetStockLevelsAsync(Bralebex.Core.Filters.InventoryFilter? filter, bool includeNegative, bool useOperationalUom) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.ValueObjects.StockLevel>>("Inventory_GetStockLevelsAsync", filter, includeNegative, useOperationalUom);
        
        /// <summary>
        /// Location ids travel as one list, followed by an optional product type id (sent as null
        /// when absent) and the includes array.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.Entities.HandlingUnit>> Inventory_GetHandlingUnitsInLocationsAsync(System.Collections.Generic.List<System.Guid> locationIds, System.Guid? productTypeId, string?[] includes) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.HandlingUnit>>("Inventory_GetHandlingUnitsInLocationsAsync", locationIds, productTypeId, includes);
        
        /// <summary>
        /// Unlike the stock level call, the filter here is declared non-nullable and is the only
        /// argument.
        /// </summary>
        public Task<System.Collections.Generic.List<Bralebex.Core.ValueObjects.StockMovement>> Inventory_GetStockHistoryAsync(Bralebex.Core.Filters.InventoryFilter filter) => connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.ValueObjects.StockMovement>>("Inventory_GetStockHistoryAsync", filter);
        
        /// <summary>
        /// Takes a single product id with no includes, and returns one StockBalance value from the
        /// reply.
        /// </summary>
        public Task<Bralebex.Core.ValueObjects.StockBalance> Inventory_GetStockBalanceAsync(System.Guid productId) => connection.InvokeAsync<Bralebex.Core.ValueObjects.StockBalance>("Inventory_GetStockBalanceAsync", productId);
        
     }
}
