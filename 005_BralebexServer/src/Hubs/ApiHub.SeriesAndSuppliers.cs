/*
 * Exposes role, series, stock-tracking-type, supplier and terminal operations to SignalR clients,
 * with each hub method passing its arguments straight to the matching injected service and
 * returning that service's result unchanged. Read methods do nothing else. Add, update, save and
 * delete methods first await the service and then push a change notification to every connected
 * client except the caller, so a notification only goes out after the service call has finished
 * without throwing. The ordering methods turn wire-friendly sort criteria into typed criteria
 * before calling the service.
 */
using Bralebex.Core;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using Serilog;

namespace Bralebex.Server.Hubs
{
    public partial class ApiHub : Hub<IApiHubClient>, IApiHub
    {
        #region Role service methods

        /// <summary>
        /// Returns the roles the service reports as changed since dateTime; deleted rows are left
        /// out unless includeDeleted is true, and includes is forwarded untouched.
        /// </summary>
        public async Task<List<Role>> Role_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            List<Role> roles = await _roleService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return (roles);
        }

        /// <summary>
        /// pageNumber and pageSize are not checked here, so range rules and the empty-page case
        /// belong to the role service.
        /// </summary>
        public async Task<PaginatedResult<Role>> Role_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, RoleFilter? filter = null, string[]? includes = null)
        {
            PaginatedResult<Role> paginatedResult = await _roleService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
            return (paginatedResult);
        }

        public async Task<Role?> Role_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            // A null criteria list stays null through the ?. operator, so the service receives
            // null rather than an empty list; a list of two criteria becomes a list of two typed
            // criteria in the same order, so sort priority is kept.
            List<OrderCriterion<Role>>? orderByList = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Role>(soc)).ToList();
            Role? role = await _roleService.GetFirstAsync(orderByList, includes);
            return role;
        }

        public async Task<Role?> Role_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Role>>? orderByList = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Role>(soc)).ToList();
            Role? role = await _roleService.GetLastAsync(orderByList, includes);
            return role;
        }

        /// <summary>
        /// Next and previous navigation take the current record's Id and the same criteria as first
        /// and last, so a client has to pass an identical ordering on each step to walk the records
        /// consistently.
        /// </summary>
        public async Task<Role?> Role_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Role>>? orderByList = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Role>(soc)).ToList();
            Role? role = await _roleService.GetNextAsync(currentId, orderByList, includes);
            return role;
        }

        public async Task<Role?> Role_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Role>>? orderByList = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Role>(soc)).ToList();
            Role? role = await _roleService.GetPreviousAsync(currentId, orderByList, includes);
            return role;
        }

        /// <summary>
        /// The Id returned to the caller is the one the service reports, which is also the Id
        /// broadcast to the other clients.
        /// </summary>
        public async Task<Guid> Role_AddAsync(Role role)
        {
            Guid roleId = await _roleService.AddAsync(role);
            // Others excludes the calling connection, which already has the Id from the return
            // value and is not notified about its own change.
            Clients.Others.Role_Created(roleId);
            return (roleId);
        }

        public async Task<Guid> Role_UpdateAsync(Role role)
        {
            Guid roleId = await _roleService.UpdateAsync(role);
            Clients.Others.Role_Updated(roleId);
            return (roleId);
        }

        public async Task<bool> Role_DeleteAsync(Role role)
        {
            bool result = await _roleService.DeleteAsync(role);
            // The role must carry an Id. With a null Id, .Value throws after the delete has
            // already run, so nobody is notified. Others are told of the deletion only when the
            // service returns true.
            if (result)
                Clients.Others.Role_Deleted(role.Id!.Value);
            return (result);
        }

        #endregion Role service methods

        #region Series service methods

        /// <summary>
        /// Returns null when the service finds no series with this Id; the hub adds no error of its
        /// own.
        /// </summary>
        public async Task<Series?> Series_FindByIdAsync(Guid id, string[]? includes = null)
        {
            Series? series = await _seriesService.FindByIdAsync(id, includes);
            return (series);
        }

        /// <summary>
        /// Looks a series up by its code rather than its Guid; how codes are matched is decided by
        /// the service.
        /// </summary>
        public async Task<Series?> Series_FindByCodeAsync(string code, string[]? includes = null)
        {
            Series? series = await _seriesService.FindByCodeAsync(code, includes);
            return (series);
        }

        /// <summary>
        /// search, filter and includes are all optional and are forwarded as given, with deleted
        /// series excluded by default.
        /// </summary>
        public async Task<List<Series>> Series_GetAllAsync(string? search = null, SeriesFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            List<Series> series = await _seriesService.GetAllAsync(search, filter, includes, includeDeleted);
            return (series);
        }

        /// <summary>
        /// Lets a client pull only the series changed after a given moment, using the same
        /// includeDeleted default of false as the other entity sections.
        /// </summary>
        public async Task<List<Series>> Series_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            List<Series> series = await _seriesService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return (series);
        }

        /// <summary>
        /// Paging arguments go to the series service unchanged, and the PaginatedResult it builds
        /// is returned as is.
        /// </summary>
        public async Task<PaginatedResult<Series>> Series_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, SeriesFilter? filter = null, string[]? includes = null)
        {
            PaginatedResult<Series> paginatedResult = await _seriesService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
            return (paginatedResult);
        }

        public async Task<Series?> Series_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            // Same conversion as the role section, typed for Series; each criterion is converted
            // one by one, so any conversion error surfaces before the service is called.
            List<OrderCriterion<Series>>? orderByList = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Series>(soc)).ToList();
            Series? series = await _seriesService.GetFirstAsync(orderByList, includes);
            return (series);
        }

        public async Task<Series?> Series_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Series>>? orderByList = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Series>(soc)).ToList();
            Series? series = await _seriesService.GetLastAsync(orderByList, includes);
            return (series);
        }

        /// <summary>
        /// The neighbour is found relative to currentId under the given ordering; a null result
        /// means the service found no neighbour.
        /// </summary>
        public async Task<Series?> Series_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Series>>? orderByList = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Series>(soc)).ToList();
            Series? series = await _seriesService.GetNextAsync(currentId, orderByList, includes);
            return (series);
        }

        /// <inheritdoc />
        public async Task<Series?> Series_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Series>>? orderByList = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Series>(soc)).ToList();
            Series? series = await _seriesService.GetPreviousAsync(currentId, orderByList, includes);
            return (series);
        }

        /// <summary>
        /// Others hear of the new series only after AddAsync completes, so a failed add sends no
        /// Series_Created notification.
        /// </summary>
        public async Task<Guid> Series_AddAsync(Series series)
        {
            Guid seriesId = await _seriesService.AddAsync(series);
            Clients.Others.Series_Created(seriesId);
            return (seriesId);
        }

        /// <summary>
        /// Series_Updated carries the Id the service returns, not the Id read from the incoming
        /// object.
        /// </summary>
        public async Task<Guid> Series_UpdateAsync(Series series)
        {
            Guid seriesId = await _seriesService.UpdateAsync(series);
            Clients.Others.Series_Updated(seriesId);
            return (seriesId);
        }

        public async Task<bool> Series_DeleteAsync(Series series)
        {
            bool result = await _seriesService.DeleteAsync(series);
            // The series must carry an Id. With a null Id, .Value throws after the delete has
            // already run, so nobody is notified. The notification is sent only when the service
            // returns true.
            if (result)
                Clients.Others.Series_Deleted(series.Id!.Value);
            return (result);
        }

        #endregion Series service methods

        #region StockTrackingType service methods

        /// <summary>
        /// Stock tracking types are exposed read-only here: there are lookups but no hub methods
        /// that change them or send notifications.
        /// </summary>
        public async Task<StockTrackingType?> StockTrackingType_FindByIdAsync(Guid id, string[]? includes = null)
        {
            StockTrackingType? stockTrackingType = await _stockTrackingTypeService.FindByIdAsync(id, includes);
            return (stockTrackingType);
        }

        /// <summary>
        /// Unlike the other GetAll methods this one takes no search or filter, only includes and
        /// includeDeleted.
        /// </summary>
        public async Task<List<StockTrackingType>> StockTrackingType_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            List<StockTrackingType> stockTrackingTypes = await _stockTrackingTypeService.GetAllAsync(includes, includeDeleted);
            return (stockTrackingTypes);
        }

        #endregion StockTrackingType service methods

        #region Supplier service methods

        /// <summary>
        /// Forwards search, filter, includes and includeDeleted to the supplier service in that
        /// order.
        /// </summary>
        public async Task<List<Supplier>> Supplier_GetAllAsync(string? search = null, SupplierFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            List<Supplier> suppliers = await _supplierService.GetAllAsync(search, filter, includes, includeDeleted);
            return (suppliers);
        }

        public async Task<Supplier?> Supplier_FindByIdAsync(Guid id, string[]? includes = null)
        {
            Supplier? supplier = await _supplierService.FindByIdAsync(id, includes);
            return (supplier);
        }

        public async Task<Supplier?> Supplier_FindByCodeAsync(string code, string[]? includes = null)
        {
            Supplier? supplier = await _supplierService.FindByCodeAsync(code, includes);
            return (supplier);
        }

        public async Task<List<Supplier>> Supplier_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            List<Supplier> suppliers = await _supplierService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return (suppliers);
        }

        /// <summary>
        /// The filter parameter is named supplierFilter here but plays the same role as filter in
        /// the other paginated methods.
        /// </summary>
        public async Task<PaginatedResult<Supplier>> Supplier_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, SupplierFilter? supplierFilter = null, string[]? includes = null)
        {
            PaginatedResult<Supplier> paginatedResult = await _supplierService.GetPaginatedAsync(pageNumber, pageSize, search, supplierFilter, includes);
            return (paginatedResult);
        }

        public async Task<Supplier?> Supplier_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Supplier>>? orderByList = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Supplier>(soc)).ToList();
            Supplier? supplier = await _supplierService.GetFirstAsync(orderByList, includes);
            return (supplier);
        }

        public async Task<Supplier?> Supplier_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Supplier>>? orderByList = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Supplier>(soc)).ToList();
            Supplier? supplier = await _supplierService.GetLastAsync(orderByList, includes);
            return (supplier);
        }

        public async Task<Supplier?> Supplier_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Supplier>>? orderByList = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Supplier>(soc)).ToList();
            Supplier? supplier = await _supplierService.GetNextAsync(currentId, orderByList, includes);
            return (supplier);
        }

        /// <inheritdoc />
        public async Task<Supplier?> Supplier_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Supplier>>? orderByList = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Supplier>(soc)).ToList();
            Supplier? supplier = await _supplierService.GetPreviousAsync(currentId, orderByList, includes);
            return (supplier);
        }

        /// <summary>
        /// Supplier is the only entity here with a single save method that both inserts and
        /// updates, and the only hub method in this file that catches and wraps exceptions.
        /// </summary>
        public async Task<Guid> Supplier_SaveAsync(Supplier supplier)
        {
            try
            {
                // Whether the supplier is new is decided before the save, from the Id the client
                // sent: no Id means a create, any Id means an update, whatever the service does to
                // the object during the save.
                bool isNew = !supplier.Id.HasValue;

                // If SaveAsync throws, no notification is sent and control goes to the catch block
                // below.
                Guid id = await _supplierService.SaveAsync(supplier);

                if (isNew)
                {
                    // Created and updated notifications are mutually exclusive, chosen by the
                    // isNew flag taken above; for example, a supplier arriving with a null Id
                    // triggers only Supplier_Created with the Id the service returns.
                    Clients.Others.Supplier_Created(id);
                }
                else
                {
                    Clients.Others.Supplier_Updated(id);
                }

                return (id);
            }
            catch (Exception ex)
            {
                // Log it
                Console.WriteLine($"Supplier_SaveAsync - Wrapping exception of type {ex.GetType()} and message: {ex.Message}");

                // SignalR passes a HubException's message through to the calling client, while
                // details of other exception types are normally withheld, so wrapping is what lets
                // the caller see the service's message; the original exception is kept as the
                // inner exception.
                throw new HubException(ex.Message, ex); // now the client will receive proper HubException
            }
        }

        public async Task<bool> Supplier_DeleteAsync(Supplier supplier)
        {
            bool result = await _supplierService.DeleteAsync(supplier);
            // The supplier must carry an Id. With a null Id, the '!' only silences the compiler,
            // and .Value throws after the delete has already run, so nobody is notified. The
            // notification is sent only when the service returns true.
            if (result)
                Clients.Others.Supplier_Deleted(supplier.Id!.Value);
            return (result);
        }

        /// <summary>
        /// Saves a batch in one service call and returns the service's SaveManyResult, whose
        /// created and updated Id lists drive the notification.
        /// </summary>
        public async Task<SaveManyResult> Supplier_SaveManyAsync(List<Supplier> suppliers)
        {
            SaveManyResult result = await _supplierService.SaveManyAsync(suppliers);
            // One batch notification replaces per-supplier ones: created and updated Ids come from
            // the result, the third argument is an empty collection because this path deletes
            // nothing, and it is sent even when both lists are empty.
            Clients.Others.Suppliers_Changed(result.CreatedIds, result.UpdatedIds, []);
            return (result);
        }

        #endregion Supplier service methods

        #region Terminal service methods

        /// <summary>
        /// Terminal methods are all read-only and send no notifications; a missing Id yields null
        /// from the service.
        /// </summary>
        public async Task<Terminal?> Terminal_FindByIdAsync(Guid id, string[]? includes = null)
        {
            Terminal? terminal = await _terminalService.FindByIdAsync(id, includes);
            return (terminal);
        }

        public async Task<Terminal?> Terminal_FindByCodeAsync(string code, string[]? includes = null)
        {
            Terminal? terminal = await _terminalService.FindByCodeAsync(code, includes);
            return (terminal);
        }

        public async Task<List<Terminal>> Terminal_GetAllAsync(string? search = null, TerminalFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            List<Terminal> terminals = await _terminalService.GetAllAsync(search, filter, includes, includeDeleted);
            return (terminals);
        }

        /// <summary>
        /// Filters terminals by the code of their terminal type rather than by a TerminalFilter;
        /// the match rules live in the terminal service.
        /// </summary>
        public async Task<List<Terminal>> Terminal_GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes = null)
        {
            List<Terminal> terminals = await _terminalService.GetByTerminalTypeCodeAsync(terminalTypeCode, includes);
            return (terminals);
        }

        #endregion Terminal service methods
    }
}
