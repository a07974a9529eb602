/*
 * Exposes employee, handling unit, handling unit type, inventory, product-to-handling-unit-type
 * mapping, location type and location operations as SignalR hub methods that clients call
 * remotely. Each method passes its arguments to the matching service and returns that service's
 * result unchanged. The hub adds no validation, paging checks or caching of its own. The
 * navigation methods first convert the client's order criteria into criteria typed for the entity.
 * After a write returns without throwing, the add, update, save and save-many methods notify every
 * other connection through Clients.Others, and the delete methods do so when the service returns
 * true; reads and the sync call send nothing.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Microsoft.AspNetCore.SignalR;

namespace Bralebex.Server.Hubs;

public partial class ApiHub : Hub<IApiHubClient>, IApiHub
{
    // -------------------- Employee --------------------

    public async Task<Employee?> Employee_GetLastAsync(
        List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        // Each serializable criterion becomes an order criterion typed for Employee. A null list
        // stays null through the ?. chain, so the service receives null rather than an empty list,
        // while an empty list arrives as an empty list.
        var orderFilter = serializableOrderCriterion?
            .Select(soc => SerializableOrderCriterion.ToOrderCriterion<Employee>(soc))
            .ToList();
        // The nullable result goes back to the client as is, so whatever the service returns for
        // "no match" is what the caller sees.
        var response = await _employeeService.GetLastAsync(orderFilter, includes);
        return response;
    }
    
    /// <summary>
    /// currentId and the converted criteria reach the service unchanged; which employee counts as
    /// the next one is decided entirely there.
    /// </summary>
    public async Task<Employee?> Employee_GetNextAsync(
        Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        // This is the same conversion as in Employee_GetLastAsync, so a client that omits the
        // criteria sends null to the service.
        var orderFilter = serializableOrderCriterion?
            .Select(soc => SerializableOrderCriterion.ToOrderCriterion<Employee>(soc))
            .ToList();
        var response = await _employeeService.GetNextAsync(currentId, orderFilter, includes);
        return response;
    }

    /// <summary>
    /// This mirrors Employee_GetNextAsync with the direction reversed, again leaving the ordering
    /// logic to the service.
    /// </summary>
    public async Task<Employee?> Employee_GetPreviousAsync(
        Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        var orderFilter = serializableOrderCriterion?
            .Select(soc => SerializableOrderCriterion.ToOrderCriterion<Employee>(soc))
            .ToList();
        var response = await _employeeService.GetPreviousAsync(currentId, orderFilter, includes);
        return response;
    }

    /// <summary>
    /// The caller learns the new id from the return value, while all other connected clients learn
    /// it from the Created message; the caller is deliberately excluded by Clients.Others.
    /// </summary>
    public async Task<Guid> Employee_AddAsync(Employee employee)
    {
        var id = await _employeeService.AddAsync(employee);
        // The task returned by the client proxy is not awaited, so the id is returned without
        // waiting for the message to go out. If AddAsync throws, execution never gets here and no
        // client is notified.
        Clients.Others.Employee_Created(id);
        return id;
    }

    /// <summary>
    /// The Updated message carries the id returned by the service, not employee.Id, so clients are
    /// told about whatever record the service reports it changed.
    /// </summary>
    public async Task<Guid> Employee_UpdateAsync(Employee employee)
    {
        var id = await _employeeService.UpdateAsync(employee);
        Clients.Others.Employee_Updated(id);
        return id;
    }

    public async Task<bool> Employee_DeleteAsync(Employee employee)
    {
        var response = await _employeeService.DeleteAsync(employee);
        // The deleted id comes from the argument, not the service result, and is broadcast
        // only when the service returns true. A null Id throws here, after the delete call has
        // already run.
        if (response)
            Clients.Others.Employee_Deleted(employee.Id!.Value);
        return response;
    }

    /// <summary>
    /// One batch save produces a single notification covering both created and updated ids, instead
    /// of one message per employee.
    /// </summary>
    public async Task<SaveManyResult> Employee_SaveManyAsync(List<Employee> employees)
    {
        var result = await _employeeService.SaveManyAsync(employees);
        // The third collection is always empty here, so this path never reports deletions. The
        // message is sent once per call however many ids the two lists hold, including none.
        Clients.Others.Employees_Changed(result.CreatedIds, result.UpdatedIds, []);
        return result;
    }
    
    // -------------------- HandlingUnit --------------------
    
    public async Task<Dictionary<Guid, Guid>> HandlingUnit_GetOriginDocumentMapAsync(List<Guid> handlingUnitIds)
    {
        // The dictionary is returned exactly as the service builds it; ids that the service leaves
        // out are simply absent from the map.
        var response = await _handlingUnitService.GetOriginDocumentMapAsync(handlingUnitIds);
        return response;
    }

    public async Task<HandlingUnit?> HandlingUnit_FindByIdAsync(Guid handlingUnitId, string[]? includes = null)
    {
        var response = await _handlingUnitService.FindByIdAsync(handlingUnitId, includes);
        return response;
    }

    /// <summary>
    /// The label code is forwarded untouched, so any trimming or case handling happens only in the
    /// service.
    /// </summary>
    public async Task<HandlingUnit?> HandlingUnit_FindByLabelCodeAsync(string labelCode, string[]? includes = null)
    {
        var response = await _handlingUnitService.FindByLabelCodeAsync(labelCode, includes);
        return response;
    }

    /// <summary>
    /// With the defaults, no search text, no filter and no includes are sent, and includeDeleted
    /// reaches the service as false.
    /// </summary>
    public async Task<List<HandlingUnit>> HandlingUnit_GetAllAsync(
        string? search = null,
        HandlingUnitFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        var response = await _handlingUnitService.GetAllAsync(search, filter, includes, includeDeleted);
        return response;
    }

    /// <summary>
    /// The nullable timestamp comes straight from the service. A client can later pass it to
    /// HandlingUnit_GetUpdatedSinceAsync with the same filter and includeDeleted values to ask for
    /// later changes.
    /// </summary>
    public async Task<DateTime?> HandlingUnit_GetLastUpdatedAtAsync(
        HandlingUnitFilter? filter = null,
        bool includeDeleted = false)
    {
        var response = await _handlingUnitService.GetLastUpdatedAtAsync(filter, includeDeleted);
        return response;
    }

    public async Task<List<HandlingUnit>> HandlingUnit_GetUpdatedSinceAsync(
        DateTime dateTime,
        HandlingUnitFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        // dateTime is forwarded with its Kind unchanged; the hub performs no time-zone conversion.
        var response = await _handlingUnitService.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
        return response;
    }

    public async Task<List<HandlingUnit>> HandlingUnit_GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null)
    {
        var response = await _handlingUnitService.GetByIdsAsync(ids, includes);
        return response;
    }

    /// <summary>
    /// One save call covers both inserts and updates, and the Id on the incoming object decides
    /// which notification the other clients receive.
    /// </summary>
    public async Task<Guid> HandlingUnit_SaveAsync(HandlingUnit handlingUnit)
    {
        // The check is taken before SaveAsync runs, so it reflects the object as the client sent
        // it, whatever the service does to it. Example: Id null gives isNew true and a Created
        // message with the returned id; Id set gives an Updated message.
        var isNew = !handlingUnit.Id.HasValue;
        var response = await _handlingUnitService.SaveAsync(handlingUnit);
        if (isNew)
            Clients.Others.HandlingUnit_Created(response);
        else
            Clients.Others.HandlingUnit_Updated(response);
        return response;
    }

    /// <summary>
    /// Unlike HandlingUnit_SaveAsync, this sends no notification to other clients, so they learn
    /// about synced units only through their own queries.
    /// </summary>
    public async Task HandlingUnit_SyncManyAsync(List<HandlingUnit> handlingUnits)
    {
        await _handlingUnitService.SyncManyAsync(handlingUnits);
    }

    // -------------------- HandlingUnitType --------------------

    public async Task<List<HandlingUnitType>> HandlingUnitType_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync(includes, includeDeleted);
        return handlingUnitTypes;
    }

    public async Task<HandlingUnitType?> HandlingUnitType_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var handlingUnitType = await _handlingUnitTypeService.FindByIdAsync(id, includes);
        return handlingUnitType;
    }

    public async Task<List<HandlingUnitType>> HandlingUnitType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var handlingUnitTypes = await _handlingUnitTypeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return handlingUnitTypes;
    }

    /// <summary>
    /// pageNumber and pageSize are forwarded without range checks; zero or negative values reach
    /// the service exactly as sent.
    /// </summary>
    public async Task<PaginatedResult<HandlingUnitType>> HandlingUnitType_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        var paginatedResult = await _handlingUnitTypeService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
        return paginatedResult;
    }
    
    /// <summary>
    /// The criteria are converted as typed for HandlingUnitType, so any property they name is
    /// interpreted against that entity.
    /// </summary>
    public async Task<HandlingUnitType?> HandlingUnitType_GetFirstAsync(
        List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        var orderFilter = serializableOrderCriterion?
            .Select(soc => SerializableOrderCriterion.ToOrderCriterion<HandlingUnitType>(soc))
            .ToList();
        var response = await _handlingUnitTypeService.GetFirstAsync(orderFilter, includes);
        return response;
    }

    public async Task<HandlingUnitType?> HandlingUnitType_GetLastAsync(
        List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        var orderFilter = serializableOrderCriterion?
            .Select(soc => SerializableOrderCriterion.ToOrderCriterion<HandlingUnitType>(soc))
            .ToList();
        var response = await _handlingUnitTypeService.GetLastAsync(orderFilter, includes);
        return response;
    }

    public async Task<HandlingUnitType?> HandlingUnitType_GetNextAsync(
        Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        var orderFilter = serializableOrderCriterion?
            .Select(soc => SerializableOrderCriterion.ToOrderCriterion<HandlingUnitType>(soc))
            .ToList();
        var response = await _handlingUnitTypeService.GetNextAsync(currentId, orderFilter, includes);
        return response;
    }

    public async Task<HandlingUnitType?> HandlingUnitType_GetPreviousAsync(
        Guid currentId,
        List<SerializableOrderCriterion>? serializableOrderCriterion = null,
        string[]? includes = null)
    {
        var orderFilter = serializableOrderCriterion?
            .Select(soc => SerializableOrderCriterion.ToOrderCriterion<HandlingUnitType>(soc))
            .ToList();
        var response = await _handlingUnitTypeService.GetPreviousAsync(currentId, orderFilter, includes);
        return response;
    }

    /// <summary>
    /// The add, update and delete methods here follow the employee pattern: the service call first,
    /// then a message to the other clients.
    /// </summary>
    public async Task<Guid> HandlingUnitType_AddAsync(HandlingUnitType handlingUnitType)
    {
        var id = await _handlingUnitTypeService.AddAsync(handlingUnitType);
        // This line runs only after AddAsync completes, so a failed insert never produces a
        // Created message.
        Clients.Others.HandlingUnitType_Created(id);
        return id;
    }

    public async Task<Guid> HandlingUnitType_UpdateAsync(HandlingUnitType handlingUnitType)
    {
        var id = await _handlingUnitTypeService.UpdateAsync(handlingUnitType);
        Clients.Others.HandlingUnitType_Updated(id);
        return id;
    }

    public async Task<bool> HandlingUnitType_DeleteAsync(HandlingUnitType handlingUnitType)
    {
        var response = await _handlingUnitTypeService.DeleteAsync(handlingUnitType);
        // As with employees, the id comes from the argument and is broadcast only when the
        // delete result is true; a null Id throws after the delete.
        if (response)
            Clients.Others.HandlingUnitType_Deleted(handlingUnitType.Id!.Value);
        return response;
    }

    // -------------------- Inventory --------------------

    public async Task<List<StockLevel>> Inventory_GetStockLevelsAsync(
        InventoryFilter? filter = null,
        bool includeNegative = true,
        bool useOperationalUom = true)
    {
        // Both flags default to true, so a client that omits them has the service include negative
        // levels and use the operational unit of measure.
        var response = await _inventoryService.GetStockLevelsAsync(filter, includeNegative, useOperationalUom);
        return response;
    }

    public async Task<List<HandlingUnit>> Inventory_GetHandlingUnitsInLocationsAsync(
        List<Guid> locationIds,
        Guid? productTypeId = null,
        string[]? includes = null)
    {
        // A null productTypeId is forwarded as null, and the location list is passed on without
        // any emptiness check.
        var response = await _inventoryService.GetHandlingUnitsInLocationsAsync(locationIds, productTypeId, includes);
        return response;
    }

    public async Task<List<StockMovement>> Inventory_GetStockHistoryAsync(InventoryFilter? filter = null)
    {
        var response = await _inventoryService.GetStockHistoryAsync(filter);
        return response;
    }
    
    public async Task<StockBalance> Inventory_GetStockBalanceAsync(Guid productId)
    {
            // The non-nullable StockBalance is whatever the service returns for productId; the hub
            // adds no not-found handling.
            var response = await _inventoryService.GetStockBalanceAsync(productId);
            return response;
    }

    public async Task<Dictionary<Guid, decimal>> Inventory_GetCurrentStockForProductsAsync(
        InventoryFilter? filter = null)
    {
        // The product-keyed quantities come back as the service computes them, with no rounding or
        // filtering here.
        var response = await _inventoryService.GetCurrentStockForProductsAsync(filter);
        return response;
    }

    public async Task<List<ProductQuantity>> Inventory_GetCurrentStockForProductsAndPackagingsAsync(
        InventoryFilter? filter = null)
    {
        // This returns the same data as the previous call, broken down further by packaging, as a
        // list of ProductQuantity values.
        var response = await _inventoryService.GetCurrentStockForProductsAndPackagingsAsync(filter);
        return response;
    }
    
    // -------------------- ProductHandlingUnitTypeMapping --------------------
    
    public async Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetAllAsync(
        string? search = null,
        ProductHandlingUnitTypeMappingFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        // The four arguments are passed in the same order and with the same defaults as in
        // HandlingUnit_GetAllAsync.
        var productHandlingUnitTypeMapping = await _productHandlingUnitTypeMappingService.GetAllAsync(search, filter,
            includes, includeDeleted);
        return productHandlingUnitTypeMapping;
    }

    public async Task<ProductHandlingUnitTypeMapping?> ProductHandlingUnitTypeMapping_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var productHandlingUnitTypeMapping = await _productHandlingUnitTypeMappingService.FindByIdAsync(id, includes);
        return productHandlingUnitTypeMapping;
    }

    public async Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var productHandlingUnitTypeMapping = await _productHandlingUnitTypeMappingService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return productHandlingUnitTypeMapping;
    }

    public async Task<PaginatedResult<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        var productHandlingUnitTypeMapping = await _productHandlingUnitTypeMappingService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
        return productHandlingUnitTypeMapping;
    }

    /// <summary>
    /// The parameter named handlingUnitType holds a ProductHandlingUnitTypeMapping; the Created
    /// message carries the id the service returns.
    /// </summary>
    public async Task<Guid> ProductHandlingUnitTypeMapping_AddAsync(ProductHandlingUnitTypeMapping handlingUnitType)
    {
        var id = await _productHandlingUnitTypeMappingService.AddAsync(handlingUnitType);
        Clients.Others.ProductHandlingUnitTypeMapping_Created(id);
        return id;
    }

    public async Task<Guid> ProductHandlingUnitTypeMapping_UpdateAsync(ProductHandlingUnitTypeMapping handlingUnitType)
    {
        // As with the other update methods, the broadcast id is the service result rather than the
        // argument's Id.
        var id = await _productHandlingUnitTypeMappingService.UpdateAsync(handlingUnitType);
        Clients.Others.ProductHandlingUnitTypeMapping_Updated(id);
        return id;
    }

    public async Task<bool> ProductHandlingUnitTypeMapping_DeleteAsync(ProductHandlingUnitTypeMapping handlingUnitType)
    {
        var response = await _productHandlingUnitTypeMappingService.DeleteAsync(handlingUnitType);
        // The id comes from the argument and is broadcast only when the returned bool is true; a
        // null Id throws after the delete has run.
        if (response)
            Clients.Others.ProductHandlingUnitTypeMapping_Deleted(handlingUnitType.Id!.Value);
        return response;
    }
    
    // -------------------- LocationType --------------------

    public async Task<LocationType?> LocationType_FindByIdAsync(Guid id, string[]? includes = null)
    {
        // Location types have only read methods in this hub, so none of these calls notify other
        // clients.
        var locationType = await _locationTypeService.FindByIdAsync(id, includes);
        return locationType;
    }

    public async Task<List<LocationType>> LocationType_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var locationTypes = await _locationTypeService.GetAllAsync(includes, includeDeleted);
        return locationTypes;
    }

    public async Task<List<LocationType>> LocationType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var locationTypes = await _locationTypeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return locationTypes;
    }

    // -------------------- Location --------------------

    public async Task<List<Location>> Location_GetVirtualForEggGraderAsync(Guid eggGraderId, string[]? includes = null)
    {
        // eggGraderId is forwarded unchanged, and the returned list may be empty if the service
        // finds no matching locations.
        var locations = await _locationService.GetVirtualForEggGraderAsync(eggGraderId, includes);
        return locations;
    }

    public async Task<Location?> Location_FindByIdAsync(Guid id, string[]? includes = null)
    {
        // The variable is named locationType but holds a Location returned by the location
        // service.
        var locationType = await _locationService.FindByIdAsync(id, includes);
        return locationType;
    }

    public async Task<List<Location>> Location_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var locations = await _locationService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return locations;
    }

    public async Task<List<Location>> Location_GetAllAsync(string? search = null, LocationFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        var locations = await _locationService.GetAllAsync(search, filter, includes, includeDeleted);
        return locations;
    }

    public async Task<PaginatedResult<Location>> Location_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, LocationFilter? filter = null, string[]? includes = null)
    {
        // Unlike HandlingUnitType_GetPaginatedAsync, this variant also forwards a filter, and
        // paging values reach the service unchecked here as well.
        var paginatedResult = await _locationService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
        return paginatedResult;
    }
}
