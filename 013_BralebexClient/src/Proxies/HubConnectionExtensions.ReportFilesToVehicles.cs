/*
 * Forwards each IApiHub call over a SignalR hub connection. Every method passes its arguments
 * unchanged to connection.InvokeAsync, under a hub method name equal to its own name, and returns
 * the task for the caller to await. Nothing here validates, caches or transforms data:
 * serialization, the round trip and the conversion of the reply to the declared result type are
 * left to the SignalR client. All methods share the enclosing class's connection field, which must
 * be started before any call can succeed. Methods are grouped by entity prefix, and each group
 * follows a common set of list, delta, page, lookup, navigation and write calls.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Microsoft.AspNetCore.SignalR.Client;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bralebex.Client.Proxies
{
	public static partial class HubConnectionExtensions
	{
		private sealed partial class GeneratedIApiHub : IApiHub
		{
			/// <summary>
			/// The string "TradeLot_GetAllAsync" is what the server matches on, not the C# method
			/// name, so renaming one without the other fails only at run time. SignalR binds the
			/// arguments by position, so includes must stay first and includeDeleted second.
			/// </summary>
			public Task<List<TradeLot>> TradeLot_GetAllAsync(string[] includes, bool includeDeleted)
			{
				return connection.InvokeAsync<List<TradeLot>>("TradeLot_GetAllAsync", includes, includeDeleted);
			}
			/// <summary>
			/// search is nullable and is sent as null when absent. pageNumber and pageSize are
			/// forwarded without range checks, so zero or negative values reach the server as they
			/// are. The PaginatedResult comes back as the server serialized it.
			/// </summary>
			public Task<PaginatedResult<TradeLot>> TradeLot_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[] includes)
			{
				return connection.InvokeAsync<PaginatedResult<TradeLot>>("TradeLot_GetPaginatedAsync", pageNumber, pageSize, search, includes);
			}
			/// <summary>
			/// The task is returned without being awaited, so a server error or a dropped
			/// connection surfaces only when the caller awaits it.
			/// </summary>
			public Task<TradeLot> TradeLot_FindByIdAsync(Guid id, string[] includes)
			{
				return connection.InvokeAsync<TradeLot>("TradeLot_FindByIdAsync", id, includes);
			}
			public Task<TradeLot> TradeLot_FindByCodeAsync(string code, string[] includes)
			{
				return connection.InvokeAsync<TradeLot>("TradeLot_FindByCodeAsync", code, includes);
			}
			/// <summary>
			/// The single Save call returns a Guid for the lot. Unlike the UOM and User groups,
			/// this group has no separate add and update calls.
			/// </summary>
			public Task<Guid> TradeLot_SaveAsync(TradeLot tradeLot)
			{
				return connection.InvokeAsync<Guid>("TradeLot_SaveAsync", tradeLot);
			}
			public Task<UOM> UOM_FindByIdAsync(Guid id, string[] includes)
			{
				return connection.InvokeAsync<UOM>("UOM_FindByIdAsync", id, includes);
			}
			/// <summary>
			/// The UomFilter object is serialized in full and sent alongside the free-text search.
			/// Any combining of the two filters happens on the receiving side.
			/// </summary>
			public Task<List<UOM>> UOM_GetAllAsync(string search, UomFilter filter, string[] includes, bool includeDeleted)
			{
				return connection.InvokeAsync<List<UOM>>("UOM_GetAllAsync", search, filter, includes, includeDeleted);
			}
			/// <summary>
			/// dateTime is sent as the DateTime value it holds, including its Kind, so callers that
			/// compare timestamps across time zones should pass a consistent kind.
			/// </summary>
			public Task<List<UOM>> UOM_GetUpdatedSinceAsync(DateTime dateTime, UomFilter filter, string[] includes, bool includeDeleted)
			{
				return connection.InvokeAsync<List<UOM>>("UOM_GetUpdatedSinceAsync", dateTime, filter, includes, includeDeleted);
			}
			public Task<PaginatedResult<UOM>> UOM_GetPaginatedAsync(int pageNumber, int pageSize, string? search, UomFilter filter, string[] includes)
			{
				return connection.InvokeAsync<PaginatedResult<UOM>>("UOM_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);
			}
			/// <summary>
			/// First, Last, Next and Previous all send the same filter and orderCriteria. A caller
			/// stepping through records should pass identical values on each call so that the
			/// ordering stays consistent between steps. A null result is passed through to the
			/// caller.
			/// </summary>
			public Task<UOM?> UOM_GetFirstAsync(UomFilter filter, List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<UOM?>("UOM_GetFirstAsync", filter, orderCriteria, includes);
			}
			public Task<UOM?> UOM_GetLastAsync(UomFilter filter, List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<UOM?>("UOM_GetLastAsync", filter, orderCriteria, includes);
			}
			/// <summary>
			/// currentId is the record the caller is standing on. It is sent first, ahead of the
			/// filter and the ordering.
			/// </summary>
			public Task<UOM?> UOM_GetNextAsync(Guid currentId, UomFilter filter, List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<UOM?>("UOM_GetNextAsync", currentId, filter, orderCriteria, includes);
			}
			public Task<UOM?> UOM_GetPreviousAsync(Guid currentId, UomFilter filter, List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<UOM?>("UOM_GetPreviousAsync", currentId, filter, orderCriteria, includes);
			}
			/// <summary>
			/// Add and Update both return a Guid taken from the reply. Delete returns the bool the
			/// server sends back.
			/// </summary>
			public Task<Guid> UOM_AddAsync(UOM uom)
			{
				return connection.InvokeAsync<Guid>("UOM_AddAsync", uom);
			}
			public Task<Guid> UOM_UpdateAsync(UOM uom)
			{
				return connection.InvokeAsync<Guid>("UOM_UpdateAsync", uom);
			}
			public Task<bool> UOM_DeleteAsync(UOM uom)
			{
				return connection.InvokeAsync<bool>("UOM_DeleteAsync", uom);
			}
			/// <summary>
			/// UOMCategory exposes only full-list and updated-since reads here, with no filter or
			/// search arguments.
			/// </summary>
			public Task<List<UOMCategory>> UOMCategory_GetAllAsync(string[] includes, bool includeDeleted)
			{
				return connection.InvokeAsync<List<UOMCategory>>("UOMCategory_GetAllAsync", includes, includeDeleted);
			}
			public Task<List<UOMCategory>> UOMCategory_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
			{
				return connection.InvokeAsync<List<UOMCategory>>("UOMCategory_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
			}
			public Task<List<User>> User_GetAllAsync(string[] includes, bool includeDeleted)
			{
				return connection.InvokeAsync<List<User>>("User_GetAllAsync", includes, includeDeleted);
			}
			public Task<User?> User_FindByIdAsync(Guid id, string[] includes)
			{
				return connection.InvokeAsync<User?>("User_FindByIdAsync", id, includes);
			}
			/// <summary>
			/// A miss comes back as null rather than an exception, as the nullable result type
			/// allows. Lookups by username and by pin code use the same pattern.
			/// </summary>
			public Task<User?> User_FindByUsernameAsync(string username, string[] includes)
			{
				return connection.InvokeAsync<User?>("User_FindByUsernameAsync", username, includes);
			}
			public Task<User?> User_FindByPinCodeAsync(string pinCode, string[] includes)
			{
				return connection.InvokeAsync<User?>("User_FindByPinCodeAsync", pinCode, includes);
			}
			/// <summary>
			/// userId is nullable and is forwarded as null when no user is given. The bool reply is
			/// returned as received.
			/// </summary>
			public Task<bool> User_PinCodeExistsAsync(string pinCode, Guid? userId)
			{
				return connection.InvokeAsync<bool>("User_PinCodeExistsAsync", pinCode, userId);
			}
			public Task<List<User>> User_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
			{
				return connection.InvokeAsync<List<User>>("User_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
			}
			/// <summary>
			/// Unlike the TradeLot and UOM page calls, search is declared non-nullable here. The
			/// value is still forwarded unchanged, with no check on the client side.
			/// </summary>
			public Task<PaginatedResult<User>> User_GetPaginatedAsync(int pageNumber, int pageSize, string search, string[] includes)
			{
				return connection.InvokeAsync<PaginatedResult<User>>("User_GetPaginatedAsync", pageNumber, pageSize, search, includes);
			}
			/// <summary>
			/// User navigation takes no filter, only orderCriteria and includes, so the sequence
			/// covers whatever the server orders.
			/// </summary>
			public Task<User?> User_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<User?>("User_GetFirstAsync", orderCriteria, includes);
			}
			public Task<User?> User_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<User?>("User_GetLastAsync", orderCriteria, includes);
			}
			public Task<User?> User_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<User?>("User_GetNextAsync", currentId, orderCriteria, includes);
			}
			public Task<User?> User_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<User?>("User_GetPreviousAsync", currentId, orderCriteria, includes);
			}
			/// <summary>
			/// The parameter is named customer but carries a User. On the wire only the position of
			/// the argument matters, not its name.
			/// </summary>
			public Task<Guid> User_AddAsync(User customer)
			{
				return connection.InvokeAsync<Guid>("User_AddAsync", customer);
			}
			public Task<Guid> User_UpdateAsync(User customer)
			{
				return connection.InvokeAsync<Guid>("User_UpdateAsync", customer);
			}
			public Task<bool> User_DeleteAsync(User customer)
			{
				return connection.InvokeAsync<bool>("User_DeleteAsync", customer);
			}
			/// <summary>
			/// The Vehicle group mirrors the User group, with a license-plate lookup and a bulk
			/// save added.
			/// </summary>
			public Task<List<Vehicle>> Vehicle_GetAllAsync(string[] includes, bool includeDeleted)
			{
				return connection.InvokeAsync<List<Vehicle>>("Vehicle_GetAllAsync", includes, includeDeleted);
			}
			public Task<List<Vehicle>> Vehicle_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
			{
				return connection.InvokeAsync<List<Vehicle>>("Vehicle_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
			}
			public Task<PaginatedResult<Vehicle>> Vehicle_GetPaginatedAsync(int pageNumber, int pageSize, string search, string[] includes)
			{
				return connection.InvokeAsync<PaginatedResult<Vehicle>>("Vehicle_GetPaginatedAsync", pageNumber, pageSize, search, includes);
			}
			public Task<Vehicle?> Vehicle_FindByIdAsync(Guid id, string[] includes)
			{
				return connection.InvokeAsync<Vehicle?>("Vehicle_FindByIdAsync", id, includes);
			}
			/// <summary>
			/// licensePlate is sent exactly as given. No trimming or case change happens before the
			/// call.
			/// </summary>
			public Task<Vehicle?> Vehicle_FindByLicensePlateAsync(string licensePlate, string[] includes)
			{
				return connection.InvokeAsync<Vehicle?>("Vehicle_FindByLicensePlateAsync", licensePlate, includes);
			}
			public Task<Vehicle?> Vehicle_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<Vehicle?>("Vehicle_GetFirstAsync", orderCriteria, includes);
			}
			public Task<Vehicle?> Vehicle_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<Vehicle?>("Vehicle_GetLastAsync", orderCriteria, includes);
			}
			public Task<Vehicle?> Vehicle_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<Vehicle?>("Vehicle_GetNextAsync", currentId, orderCriteria, includes);
			}
			public Task<Vehicle?> Vehicle_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<Vehicle?>("Vehicle_GetPreviousAsync", currentId, orderCriteria, includes);
			}
			public Task<Guid> Vehicle_AddAsync(Vehicle vehicle)
			{
				return connection.InvokeAsync<Guid>("Vehicle_AddAsync", vehicle);
			}
			public Task<Guid> Vehicle_UpdateAsync(Vehicle vehicle)
			{
				return connection.InvokeAsync<Guid>("Vehicle_UpdateAsync", vehicle);
			}
			public Task<bool> Vehicle_DeleteAsync(Vehicle vehicle)
			{
				return connection.InvokeAsync<bool>("Vehicle_DeleteAsync", vehicle);
			}
			/// <summary>
			/// The whole list goes in a single invocation, so a large list becomes one large
			/// message. The SaveManyResult is returned as received.
			/// </summary>
			public Task<SaveManyResult> Vehicle_SaveManyAsync(List<Vehicle> vehicles)
			{
				return connection.InvokeAsync<SaveManyResult>("Vehicle_SaveManyAsync", vehicles);
			}
			/// <summary>
			/// includeContent is forwarded to the server for every ReportFile read. These calls
			/// take no includes array.
			/// </summary>
			public Task<List<ReportFile>> ReportFile_GetAllAsync(bool includeContent)
			{
				return connection.InvokeAsync<List<ReportFile>>("ReportFile_GetAllAsync", includeContent);
			}
			public Task<List<ReportFile>> ReportFile_GetByTypeIdAsync(string typeId, bool includeContent)
			{
				return connection.InvokeAsync<List<ReportFile>>("ReportFile_GetByTypeIdAsync", typeId, includeContent);
			}
			public Task<List<ReportFile>> ReportFile_GetUpdatedSinceAsync(DateTime dateTime, bool includeContent)
			{
				return connection.InvokeAsync<List<ReportFile>>("ReportFile_GetUpdatedSinceAsync", dateTime, includeContent);
			}
			/// <summary>
			/// Report files use a string id rather than the Guid used by the other entities.
			/// </summary>
			public Task<ReportFile?> ReportFile_FindByIdAsync(string id, bool includeContent)
			{
				return connection.InvokeAsync<ReportFile?>("ReportFile_FindByIdAsync", id, includeContent);
			}
			/// <summary>
			/// Add returns the full ReportFile from the reply instead of an id, whereas Update
			/// returns a nullable ReportFile.
			/// </summary>
			public Task<ReportFile> ReportFile_AddAsync(ReportFile reportFile)
			{
				return connection.InvokeAsync<ReportFile>("ReportFile_AddAsync", reportFile);
			}
			public Task<ReportFile?> ReportFile_UpdateAsync(ReportFile report)
			{
				return connection.InvokeAsync<ReportFile?>("ReportFile_UpdateAsync", report);
			}
			/// <summary>
			/// Rename and Duplicate both send only the id and a name rather than the whole file,
			/// and both return a nullable ReportFile.
			/// </summary>
			public Task<ReportFile?> ReportFile_RenameAsync(string id, string name)
			{
				return connection.InvokeAsync<ReportFile?>("ReportFile_RenameAsync", id, name);
			}
			public Task<ReportFile?> ReportFile_DuplicateAsync(string id, string name)
			{
				return connection.InvokeAsync<ReportFile?>("ReportFile_DuplicateAsync", id, name);
			}
			/// <summary>
			/// Delete sends the whole ReportFile object, not just its id.
			/// </summary>
			public Task<bool> ReportFile_DeleteAsync(ReportFile reportFile)
			{
				return connection.InvokeAsync<bool>("ReportFile_DeleteAsync", reportFile);
			}
			/// <summary>
			/// Role listing takes a search string, a RoleFilter, includes and a deleted flag, in
			/// that order, matching the UOM list call.
			/// </summary>
			public Task<List<Role>> Role_GetAllAsync(string search, RoleFilter filter, string[] includes, bool includeDeleted)
			{
				return connection.InvokeAsync<List<Role>>("Role_GetAllAsync", search, filter, includes, includeDeleted);
			}
			public Task<Role?> Role_FindByIdAsync(Guid id, string[] includes)
			{
				return connection.InvokeAsync<Role?>("Role_FindByIdAsync", id, includes);
			}
			public Task<List<Role>> Role_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
			{
				return connection.InvokeAsync<List<Role>>("Role_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
			}
			/// <summary>
			/// The Role page call sends the RoleFilter between search and includes. Reordering
			/// these arguments would change what the server binds them to.
			/// </summary>
			public Task<PaginatedResult<Role>> Role_GetPaginatedAsync(int pageNumber, int pageSize, string search, RoleFilter filter, string[] includes)
			{
				return connection.InvokeAsync<PaginatedResult<Role>>("Role_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);
			}
			public Task<Role?> Role_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<Role?>("Role_GetFirstAsync", orderCriteria, includes);
			}
			public Task<Role?> Role_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<Role?>("Role_GetLastAsync", orderCriteria, includes);
			}
			public Task<Role?> Role_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<Role?>("Role_GetNextAsync", currentId, orderCriteria, includes);
			}
			public Task<Role?> Role_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes)
			{
				return connection.InvokeAsync<Role?>("Role_GetPreviousAsync", currentId, orderCriteria, includes);
			}
			/// <summary>
			/// As with User, the parameter is named customer but carries a Role.
			/// </summary>
			public Task<Guid> Role_AddAsync(Role customer)
			{
				return connection.InvokeAsync<Guid>("Role_AddAsync", customer);
			}
			public Task<Guid> Role_UpdateAsync(Role customer)
			{
				return connection.InvokeAsync<Guid>("Role_UpdateAsync", customer);
			}
			public Task<bool> Role_DeleteAsync(Role customer)
			{
				return connection.InvokeAsync<bool>("Role_DeleteAsync", customer);
			}
			/// <summary>
			/// Each call is a separate round trip that returns a long. Nothing is cached here, so
			/// two calls with the same productionDate make two requests.
			/// </summary>
			public Task<long> SequenceCounter_AllocateNextLotNumberAsync(DateTime productionDate)
			{
				return connection.InvokeAsync<long>("SequenceCounter_AllocateNextLotNumberAsync", productionDate);
			}
			/// <summary>
			/// gs1Prefix and extensionDigit are forwarded without format or range checks.
			/// </summary>
			public Task<long> SequenceCounter_GetNextSsccNumberAsync(string gs1Prefix, int extensionDigit)
			{
				return connection.InvokeAsync<long>("SequenceCounter_GetNextSsccNumberAsync", gs1Prefix, extensionDigit);
			}
			/// <summary>
			/// Series and Location are sent as whole serialized objects together with the date, and
			/// the long reply is returned unchanged.
			/// </summary>
			public Task<long> SequenceCounter_GetNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date)
			{
				return connection.InvokeAsync<long>("SequenceCounter_GetNextLpnNumberAsync", series, destinationLocation, date);
			}
		}
	}
}
