/*
 * Exposes SignalR hub methods for units of measure, UOM categories, users, vehicles and report
 * files, and each one forwards its arguments to the matching service field and returns that
 * service's result unchanged. The first, last, next and previous lookups take ordering from the
 * client as SerializableOrderCriterion items and convert them to typed OrderCriterion<T> lists
 * before the service call. The add, update, delete and save-many methods call the service first
 * and only then notify other connections through Clients.Others, so the caller learns the outcome
 * from the return value and not from a broadcast. The methods share no state beyond the service
 * fields.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Microsoft.AspNetCore.SignalR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
namespace Bralebex.Server.Hubs
{
    public partial class ApiHub : Hub<IApiHubClient>, IApiHub
    {
        /// <summary>
        /// UOM paging is the only paged query here that also takes a UomFilter; the user and
        /// vehicle versions accept only page, size, search text and includes.
        /// </summary>
        public async Task<PaginatedResult<UOM>> UOM_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, Core.Filters.UomFilter? filter = null, string[]?includes = null)
        {
            var paginatedResult = await _uomService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
            return paginatedResult;
        }

        public async Task<UOM?> UOM_GetFirstAsync(Core.Filters.UomFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            // Conversion runs per element through ToOrderCriterion<UOM>. A null list
            // short-circuits at the first ?. and the service receives null, while an empty list
            // becomes an empty typed list. The same conversion appears in every first, last, next
            // and previous method below, only with a different entity type.
            List<Core.Common.OrderCriterion<UOM>>? orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<UOM>(soc))?.ToList();
            var item = await _uomService.GetFirstAsync(filter, orderCriterion, includes);
            return item;
        }

        public async Task<UOM?> UOM_GetLastAsync(Core.Filters.UomFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<Core.Common.OrderCriterion<UOM>>? orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<UOM>(soc))?.ToList();
            var item = await _uomService.GetLastAsync(filter, orderCriterion, includes);
            return item;
        }

        /// <summary>
        /// currentId is the anchor record, and the service picks the neighbour under the same
        /// filter and ordering. The client must therefore send the same criteria it used to fetch
        /// the current record, or the step is taken in a different sequence.
        /// </summary>
        public async Task<UOM?> UOM_GetNextAsync(Guid currentId, Core.Filters.UomFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<Core.Common.OrderCriterion<UOM>>? orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<UOM>(soc))?.ToList();
            var item = await _uomService.GetNextAsync(currentId, filter, orderCriterion, includes);
            return item;
        }

        public async Task<UOM?> UOM_GetPreviousAsync(Guid currentId, Core.Filters.UomFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<Core.Common.OrderCriterion<UOM>>? orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<UOM>(soc))?.ToList();
            var item = await _uomService.GetPreviousAsync(currentId, filter, orderCriterion, includes);
            return item;
        }

        public async Task<Guid> UOM_AddAsync(UOM uom)
        {
            var result = await _uomService.AddAsync(uom);
            // Clients.Others excludes the calling connection, so the client that added the record
            // gets the new Guid only as this method's return value. The proxy call is not awaited,
            // so the method returns without waiting for the notification to be sent.
            Clients.Others.UOM_Created(result);
            return result;
        }

        public async Task<Guid> UOM_UpdateAsync(UOM uom)
        {
            var result = await _uomService.UpdateAsync(uom);
            // The broadcast carries the Guid that UpdateAsync returns, not the id on the incoming
            // entity.
            Clients.Others.UOM_Updated(result);
            return result;
        }

        public async Task<bool> UOM_DeleteAsync(UOM uom)
        {
            var result = await _uomService.DeleteAsync(uom);
            // The deletion is announced only when the service reports success, so a false result
            // reaches the caller and no one else is told. The id sent comes from the argument the
            // client passed, read through Id.Value.
            if (result)
                Clients.Others.UOM_Deleted(uom.Id.Value);
            return result;
        }

        /// <summary>
        /// includeDeleted is forwarded unchanged. With the default false, how deleted rows are
        /// treated is up to the service.
        /// </summary>
        public async Task<List<UOMCategory>> UOMCategory_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _uomCategoryService.GetAllAsync(includes, includeDeleted);
            return result;
        }

        /// <summary>
        /// Returns the categories the service considers changed after dateTime, so a client can
        /// refresh incrementally instead of calling GetAllAsync again.
        /// </summary>
        public async Task<List<UOMCategory>> UOMCategory_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _uomCategoryService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return result;
        }

        public async Task<List<User>> User_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _userService.GetAllAsync(includes, includeDeleted);
            return result;
        }

        public async Task<User?> User_FindByIdAsync(Guid id, string[]? includes = null)
        {
            var result = await _userService.FindByIdAsync(id, includes);
            return result;
        }

        public async Task<User?> User_FindByUsernameAsync(string username, string[]? includes = null)
        {
            var result = await _userService.FindByUsernameAsync(username, includes);
            return result;
        }

        /// <summary>
        /// A lookup by PIN code that returns null when the service finds no match.
        /// </summary>
        public async Task<User?> User_FindByPinCodeAsync(string pinCode, string[]? includes = null)
        {
            var result = await _userService.FindByPinCodeAsync(pinCode, includes);
            return result;
        }

        /// <summary>
        /// userId is optional and is forwarded as is. The hub returns the service's bool without
        /// interpreting it.
        /// </summary>
        public async Task<bool> User_PinCodeExistsAsync(string pinCode, Guid? userId = null)
        {
            var result = await _userService.PinCodeExistsAsync(pinCode, userId);
            return result;
        }

        public async Task<List<User>> User_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _userService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return result;
        }

        /// <summary>
        /// Unlike UOM_GetPaginatedAsync, there is no filter argument, so narrowing the result
        /// depends only on search.
        /// </summary>
        public async Task<PaginatedResult<User>> User_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
        {
            var paginatedResult = await _userService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
            return paginatedResult;
        }

        /// <summary>
        /// User navigation methods take no filter, so first, last, next and previous run over
        /// whatever set the service queries for users, ordered by the converted criteria.
        /// </summary>
        public async Task<User?> User_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<Core.Common.OrderCriterion<User>>? orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<User>(soc))?.ToList();
            var item = await _userService.GetFirstAsync(orderCriterion, includes);
            return item;
        }

        public async Task<User?> User_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<Core.Common.OrderCriterion<User>>? orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<User>(soc))?.ToList();
            var item = await _userService.GetLastAsync(orderCriterion, includes);
            return item;
        }

        public async Task<User?> User_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<Core.Common.OrderCriterion<User>>? orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<User>(soc))?.ToList();
            var item = await _userService.GetNextAsync(currentId, orderCriterion, includes);
            return item;
        }

        public async Task<User?> User_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<Core.Common.OrderCriterion<User>>? orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<User>(soc))?.ToList();
            var item = await _userService.GetPreviousAsync(currentId, orderCriterion, includes);
            return item;
        }

        public async Task<Guid> User_AddAsync(User user)
        {
            var result = await _userService.AddAsync(user);
            // Other clients receive only the new id through User_Created and must fetch the record
            // themselves if they need its fields.
            Clients.Others.User_Created(result);
            return result;
        }

        /// <summary>
        /// The parameter is a User despite its name. Other clients get User_Updated with the Guid
        /// returned by the service.
        /// </summary>
        public async Task<Guid> User_UpdateAsync(User customer)
        {
            var result = await _userService.UpdateAsync(customer);
            Clients.Others.User_Updated(result);
            return result;
        }

        public async Task<bool> User_DeleteAsync(User customer)
        {
            var result = await _userService.DeleteAsync(customer);
            // As with UOM, User_Deleted is raised only on a true result and uses the id of the
            // entity the caller sent.
            if (result)
                Clients.Others.User_Deleted(customer.Id.Value);
            return result;
        }

        public async Task<List<Vehicle>> Vehicle_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _vehicleService.GetAllAsync(includes, includeDeleted);
            return result;
        }

        public async Task<List<Vehicle>> Vehicle_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _vehicleService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return result;
        }

        public async Task<PaginatedResult<Vehicle>> Vehicle_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
        {
            var paginatedResult = await _vehicleService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
            return paginatedResult;
        }

        public async Task<Vehicle?> Vehicle_FindByIdAsync(Guid id, string[]? includes = null)
        {
            var result = await _vehicleService.FindByIdAsync(id, includes);
            return result;
        }

        /// <summary>
        /// Matching rules for the plate string, such as case or spacing, belong to
        /// FindByLicensePlateAsync in the service. A miss returns null.
        /// </summary>
        public async Task<Vehicle?> Vehicle_FindByLicensePlateAsync(string licensePlate, string[]? includes = null)
        {
            var result = await _vehicleService.FindByLicensePlateAsync(licensePlate, includes);
            return result;
        }

        /// <summary>
        /// Same null-passthrough conversion as the UOM variant, typed to Vehicle.
        /// </summary>
        public async Task<Vehicle?> Vehicle_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<Core.Common.OrderCriterion<Vehicle>>? orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Vehicle>(soc))?.ToList();
            var item = await _vehicleService.GetFirstAsync(orderCriterion, includes);
            return item;
        }

        public async Task<Vehicle?> Vehicle_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<Core.Common.OrderCriterion<Vehicle>>? orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Vehicle>(soc))?.ToList();
            var item = await _vehicleService.GetLastAsync(orderCriterion, includes);
            return item;
        }

        public async Task<Vehicle?> Vehicle_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<Core.Common.OrderCriterion<Vehicle>>? orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Vehicle>(soc))?.ToList();
            var item = await _vehicleService.GetNextAsync(currentId, orderCriterion, includes);
            return item;
        }

        public async Task<Vehicle?> Vehicle_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<Core.Common.OrderCriterion<Vehicle>>? orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Vehicle>(soc))?.ToList();
            var item = await _vehicleService.GetPreviousAsync(currentId, orderCriterion, includes);
            return item;
        }

        public async Task<Guid> Vehicle_AddAsync(Vehicle vehicle)
        {
            var result = await _vehicleService.AddAsync(vehicle);
            // Vehicle_Created is sent to every connection except the caller, after AddAsync has
            // finished.
            Clients.Others.Vehicle_Created(result);
            return result;
        }

        public async Task<Guid> Vehicle_UpdateAsync(Vehicle vehicle)
        {
            var result = await _vehicleService.UpdateAsync(vehicle);
            Clients.Others.Vehicle_Updated(result);
            return result;
        }

        public async Task<bool> Vehicle_DeleteAsync(Vehicle vehicle)
        {
            var result = await _vehicleService.DeleteAsync(vehicle);
            // Vehicle_Deleted fires only when DeleteAsync returns true.
            if (result)
                Clients.Others.Vehicle_Deleted(vehicle.Id.Value);
            return result;
        }

        /// <summary>
        /// Saves a batch in one service call and returns its SaveManyResult, which separates
        /// created ids from updated ids.
        /// </summary>
        public async Task<SaveManyResult> Vehicle_SaveManyAsync(List<Vehicle> vehicles)
        {
            var result = await _vehicleService.SaveManyAsync(vehicles);
            // A single Vehicles_Changed message replaces per-item Created and Updated events. The
            // deleted-id argument is always a new empty list, because this path only creates or
            // updates. The message is sent even when both id lists are empty.
            Clients.Others.Vehicles_Changed(result.CreatedIds, result.UpdatedIds, new List<Guid>());
            return result;
        }

        /// <summary>
        /// Report file methods are read-only and send no notifications. includeContent is passed
        /// through, so the service decides whether file contents are loaded and the default false
        /// leaves that choice to it.
        /// </summary>
        public async Task<List<ReportFile>> ReportFile_GetAllAsync(bool includeContent = false)
        {
            var result = await _reportFileService.GetAllAsync(includeContent);
            return result;
        }

        /// <summary>
        /// typeId is a string and is handed to the service unchanged. The result is a list, so no
        /// match gives whatever the service returns for an empty query.
        /// </summary>
        public async Task<List<ReportFile>> ReportFile_GetByTypeIdAsync(string typeId, bool includeContent = false)
        {
            var result = await _reportFileService.GetByTypeIdAsync(typeId, includeContent);
            return result;
        }

        public async Task<List<ReportFile>> ReportFile_GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false)
        {
            var result = await _reportFileService.GetUpdatedSinceAsync(dateTime, includeContent);
            return result;
        }

        /// <summary>
        /// Report files use a string id, unlike the Guid ids of users and vehicles, and a miss
        /// yields null.
        /// </summary>
        public async Task<ReportFile?> ReportFile_FindByIdAsync(string id, bool includeContent = false)
        {
            var result = await _reportFileService.FindByIdAsync(id, includeContent);
            return result;
        }
    }
}
