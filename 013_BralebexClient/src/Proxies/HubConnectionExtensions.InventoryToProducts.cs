using Bralebex.Core.Common;
using Bralebex.Core.Filters;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Microsoft.AspNetCore.SignalR.Client;

namespace Bralebex.Client.Proxies;

public static partial class HubConnectionExtensions
{
    /// <summary>
    /// Proxy généré automatiquement par la source generator.
    /// Implémente IApiHub en relayant chaque appel via SignalR.
    /// </summary>
    private sealed partial class GeneratedIApiHub : IApiHub
    {
        /// <inheritdoc cref="IApiHub.Inventory_GetCurrentStockForProductsAsync" />
        public Task<Dictionary<Guid, decimal>> Inventory_GetCurrentStockForProductsAsync(InventoryFilter filter)
            => connection.InvokeAsync<Dictionary<Guid, decimal>>(
                "Inventory_GetCurrentStockForProductsAsync",
                filter);

        /// <inheritdoc cref="IApiHub.Inventory_GetCurrentStockForProductsAndPackagingsAsync" />
        public Task<List<ProductQuantity>> Inventory_GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter filter)
            => connection.InvokeAsync<List<ProductQuantity>>(
                "Inventory_GetCurrentStockForProductsAndPackagingsAsync",
                filter);

        /// <inheritdoc cref="IApiHub.Location_GetVirtualForEggGraderAsync" />
        public Task<List<Location>> Location_GetVirtualForEggGraderAsync(Guid eggGraderId, string[] includes)
            => connection.InvokeAsync<List<Location>>(
                "Location_GetVirtualForEggGraderAsync",
                eggGraderId, includes);

        /// <inheritdoc cref="IApiHub.Location_FindByIdAsync" />
        public Task<Location?> Location_FindByIdAsync(Guid id, string[] includes)
            => connection.InvokeAsync<Location?>(
                "Location_FindByIdAsync",
                id, includes);

        /// <inheritdoc cref="IApiHub.Location_GetUpdatedSinceAsync" />
        public Task<List<Location>> Location_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<Location>>(
                "Location_GetUpdatedSinceAsync",
                dateTime, includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.Location_GetAllAsync" />
        public Task<List<Location>> Location_GetAllAsync(string search, LocationFilter filter, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<Location>>(
                "Location_GetAllAsync",
                search, filter, includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.Location_GetPaginatedAsync" />
        public Task<PaginatedResult<Location>> Location_GetPaginatedAsync(int pageNumber, int pageSize, string search, LocationFilter filter, string[] includes)
            => connection.InvokeAsync<PaginatedResult<Location>>(
                "Location_GetPaginatedAsync",
                pageNumber, pageSize, search, filter, includes);

        /// <inheritdoc cref="IApiHub.Location_GetFirstAsync" />
        public Task<Location?> Location_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<Location?>(
                "Location_GetFirstAsync",
                orderCriteria, includes);

        /// <inheritdoc cref="IApiHub.Location_GetLastAsync" />
        public Task<Location?> Location_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<Location?>(
                "Location_GetLastAsync",
                orderCriteria, includes);

        /// <inheritdoc cref="IApiHub.Location_GetNextAsync" />
        public Task<Location?> Location_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<Location?>(
                "Location_GetNextAsync",
                currentId, orderCriteria, includes);

        /// <inheritdoc cref="IApiHub.Location_GetPreviousAsync" />
        public Task<Location?> Location_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<Location?>(
                "Location_GetPreviousAsync",
                currentId, orderCriteria, includes);

        /// <inheritdoc cref="IApiHub.Location_AddAsync" />
        public Task<Guid> Location_AddAsync(Location location)
            => connection.InvokeAsync<Guid>(
                "Location_AddAsync",
                location);

        /// <inheritdoc cref="IApiHub.Location_UpdateAsync" />
        public Task<Guid> Location_UpdateAsync(Location location)
            => connection.InvokeAsync<Guid>(
                "Location_UpdateAsync",
                location);

        /// <inheritdoc cref="IApiHub.Location_DeleteAsync" />
        public Task<bool> Location_DeleteAsync(Location location)
            => connection.InvokeAsync<bool>(
                "Location_DeleteAsync",
                location);

        /// <inheritdoc cref="IApiHub.LocationType_FindByIdAsync" />
        public Task<LocationType?> LocationType_FindByIdAsync(Guid id, string[] includes)
            => connection.InvokeAsync<LocationType?>(
                "LocationType_FindByIdAsync",
                id, includes);

        /// <inheritdoc cref="IApiHub.LocationType_GetAllAsync" />
        public Task<List<LocationType>> LocationType_GetAllAsync(string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<LocationType>>(
                "LocationType_GetAllAsync",
                includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.LocationType_GetUpdatedSinceAsync" />
        public Task<List<LocationType>> LocationType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<LocationType>>(
                "LocationType_GetUpdatedSinceAsync",
                dateTime, includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.Lot_FindByIdAsync" />
        public Task<Lot?> Lot_FindByIdAsync(Guid id, string[] includes)
            => connection.InvokeAsync<Lot?>(
                "Lot_FindByIdAsync",
                id, includes);

        /// <inheritdoc cref="IApiHub.Lot_GetByIdsAsync" />
        public Task<List<Lot>> Lot_GetByIdsAsync(IEnumerable<Guid> ids, string[] includes)
            => connection.InvokeAsync<List<Lot>>(
                "Lot_GetByIdsAsync",
                ids, includes);

        /// <inheritdoc cref="IApiHub.Lot_GetAllAsync" />
        public Task<List<Lot>> Lot_GetAllAsync(string search, LotFilter filter, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<Lot>>(
                "Lot_GetAllAsync",
                search, filter, includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.Lot_GetLastUpdatedAtAsync" />
        public Task<DateTime?> Lot_GetLastUpdatedAtAsync(LotFilter filter, bool includeDeleted)
            => connection.InvokeAsync<DateTime?>(
                "Lot_GetLastUpdatedAtAsync",
                filter, includeDeleted);

        /// <inheritdoc cref="IApiHub.Lot_GetUpdatedSinceAsync" />
        public Task<List<Lot>> Lot_GetUpdatedSinceAsync(DateTime dateTime, LotFilter filter, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<Lot>>(
                "Lot_GetUpdatedSinceAsync",
                dateTime, filter, includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.Lot_GetPaginatedAsync" />
        public Task<PaginatedResult<Lot>> Lot_GetPaginatedAsync(int pageNumber, int pageSize, string search, string[] includes)
            => connection.InvokeAsync<PaginatedResult<Lot>>(
                "Lot_GetPaginatedAsync",
                pageNumber, pageSize, search, includes);

        /// <inheritdoc cref="IApiHub.Lot_SaveAsync" />
        public Task<Guid> Lot_SaveAsync(Lot lot)
            => connection.InvokeAsync<Guid>(
                "Lot_SaveAsync",
                lot);

        /// <inheritdoc cref="IApiHub.Lot_SyncManyAsync" />
        public Task Lot_SyncManyAsync(List<Lot> lots)
            => connection.InvokeAsync(
                "Lot_SyncManyAsync",
                lots);

        /// <inheritdoc cref="IApiHub.LotType_FindByIdAsync" />
        public Task<LotType?> LotType_FindByIdAsync(Guid id, string[] includes)
            => connection.InvokeAsync<LotType?>(
                "LotType_FindByIdAsync",
                id, includes);

        /// <inheritdoc cref="IApiHub.LotType_GetAllAsync" />
        public Task<List<LotType>> LotType_GetAllAsync(string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<LotType>>(
                "LotType_GetAllAsync",
                includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.LotType_GetUpdatedSinceAsync" />
        public Task<List<LotType>> LotType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<LotType>>(
                "LotType_GetUpdatedSinceAsync",
                dateTime, includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.OfflineShipment_FindByIdAsync" />
        public Task<OfflineShipment?> OfflineShipment_FindByIdAsync(Guid id, string[] includes)
            => connection.InvokeAsync<OfflineShipment?>(
                "OfflineShipment_FindByIdAsync",
                id, includes);

        /// <inheritdoc cref="IApiHub.OfflineShipment_FindByBarcodeAsync" />
        public Task<OfflineShipment?> OfflineShipment_FindByBarcodeAsync(string barcode, string[] includes)
            => connection.InvokeAsync<OfflineShipment?>(
                "OfflineShipment_FindByBarcodeAsync",
                barcode, includes);

        /// <inheritdoc cref="IApiHub.OfflineShipment_GetAllAsync" />
        public Task<List<OfflineShipment>> OfflineShipment_GetAllAsync(string search, OfflineShipmentFilter filter, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<OfflineShipment>>(
                "OfflineShipment_GetAllAsync",
                search, filter, includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.OfflineShipment_GetCountAsync" />
        public Task<int> OfflineShipment_GetCountAsync(OfflineShipmentFilter filter, bool includeDeleted)
            => connection.InvokeAsync<int>(
                "OfflineShipment_GetCountAsync",
                filter, includeDeleted);

        /// <inheritdoc cref="IApiHub.OfflineShipment_SaveAsync" />
        public Task<Guid> OfflineShipment_SaveAsync(OfflineShipment offlineShipping)
            => connection.InvokeAsync<Guid>(
                "OfflineShipment_SaveAsync",
                offlineShipping);

        /// <inheritdoc cref="IApiHub.PackagingMaterial_GetPackagingMaterialStockAsync" />
        public Task<List<PackagingMaterialStockModel>> PackagingMaterial_GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId)
            => connection.InvokeAsync<List<PackagingMaterialStockModel>>(
                "PackagingMaterial_GetPackagingMaterialStockAsync",
                packSpecProduct, quantity, locationId);

        /// <inheritdoc cref="IApiHub.PackagingMaterialType_FindByIdAsync" />
        public Task<PackagingMaterialType?> PackagingMaterialType_FindByIdAsync(Guid id, string[] includes)
            => connection.InvokeAsync<PackagingMaterialType?>(
                "PackagingMaterialType_FindByIdAsync",
                id, includes);

        /// <inheritdoc cref="IApiHub.PackagingMaterialType_GetAllAsync" />
        public Task<List<PackagingMaterialType>> PackagingMaterialType_GetAllAsync(string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<PackagingMaterialType>>(
                "PackagingMaterialType_GetAllAsync",
                includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.PackSpec_FindByIdAsync" />
        public Task<PackSpec?> PackSpec_FindByIdAsync(Guid id, string[] includes)
            => connection.InvokeAsync<PackSpec?>(
                "PackSpec_FindByIdAsync",
                id, includes);

        /// <inheritdoc cref="IApiHub.PackSpec_FindByCodeAsync" />
        public Task<PackSpec?> PackSpec_FindByCodeAsync(string code, string[] includes)
            => connection.InvokeAsync<PackSpec?>(
                "PackSpec_FindByCodeAsync",
                code, includes);

        /// <inheritdoc cref="IApiHub.PackSpec_GetAllAsync" />
        public Task<List<PackSpec>> PackSpec_GetAllAsync(string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<PackSpec>>(
                "PackSpec_GetAllAsync",
                includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.PackSpec_GetUpdatedSinceAsync" />
        public Task<List<PackSpec>> PackSpec_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<PackSpec>>(
                "PackSpec_GetUpdatedSinceAsync",
                dateTime, includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.PackSpec_GetPaginatedAsync" />
        public Task<PaginatedResult<PackSpec>> PackSpec_GetPaginatedAsync(int pageNumber, int pageSize, string search, string[] includes)
            => connection.InvokeAsync<PaginatedResult<PackSpec>>(
                "PackSpec_GetPaginatedAsync",
                pageNumber, pageSize, search, includes);

        /// <inheritdoc cref="IApiHub.PackSpec_GetFirstAsync" />
        public Task<PackSpec?> PackSpec_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<PackSpec?>(
                "PackSpec_GetFirstAsync",
                orderCriteria, includes);

        /// <inheritdoc cref="IApiHub.PackSpec_GetLastAsync" />
        public Task<PackSpec?> PackSpec_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<PackSpec?>(
                "PackSpec_GetLastAsync",
                orderCriteria, includes);

        /// <inheritdoc cref="IApiHub.PackSpec_GetNextAsync" />
        public Task<PackSpec?> PackSpec_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<PackSpec?>(
                "PackSpec_GetNextAsync",
                currentId, orderCriteria, includes);

        /// <inheritdoc cref="IApiHub.PackSpec_GetPreviousAsync" />
        public Task<PackSpec?> PackSpec_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<PackSpec?>(
                "PackSpec_GetPreviousAsync",
                currentId, orderCriteria, includes);

        /// <inheritdoc cref="IApiHub.PackSpec_AddAsync" />
        public Task<Guid> PackSpec_AddAsync(PackSpec driver)
            => connection.InvokeAsync<Guid>(
                "PackSpec_AddAsync",
                driver);

        /// <inheritdoc cref="IApiHub.PackSpec_UpdateAsync" />
        public Task<Guid> PackSpec_UpdateAsync(PackSpec driver)
            => connection.InvokeAsync<Guid>(
                "PackSpec_UpdateAsync",
                driver);

        /// <inheritdoc cref="IApiHub.PackSpec_DeleteAsync" />
        public Task<bool> PackSpec_DeleteAsync(PackSpec driver)
            => connection.InvokeAsync<bool>(
                "PackSpec_DeleteAsync",
                driver);

        /// <inheritdoc cref="IApiHub.PackSpecLevel_GetAllAsync" />
        public Task<List<PackSpecLevel>> PackSpecLevel_GetAllAsync(string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<PackSpecLevel>>(
                "PackSpecLevel_GetAllAsync",
                includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.PackSpecMaterial_GetAllAsync" />
        public Task<List<PackSpecMaterial>> PackSpecMaterial_GetAllAsync(string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<PackSpecMaterial>>(
                "PackSpecMaterial_GetAllAsync",
                includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.PackSpecProduct_GetByProductIdAsync" />
        public Task<List<PackSpecProduct>> PackSpecProduct_GetByProductIdAsync(Guid productId, string[] includes)
            => connection.InvokeAsync<List<PackSpecProduct>>(
                "PackSpecProduct_GetByProductIdAsync",
                productId, includes);

        /// <inheritdoc cref="IApiHub.PackSpecProduct_GetAllAsync" />
        public Task<List<PackSpecProduct>> PackSpecProduct_GetAllAsync(string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<PackSpecProduct>>(
                "PackSpecProduct_GetAllAsync",
                includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.PackSpecProduct_GetUpdatedSinceAsync" />
        public Task<List<PackSpecProduct>> PackSpecProduct_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<PackSpecProduct>>(
                "PackSpecProduct_GetUpdatedSinceAsync",
                dateTime, includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.Product_FindByIdAsync" />
        public Task<Product?> Product_FindByIdAsync(Guid id, string[] includes)
            => connection.InvokeAsync<Product?>(
                "Product_FindByIdAsync",
                id, includes);

        /// <inheritdoc cref="IApiHub.Product_FindByReferenceAsync" />
        public Task<Product?> Product_FindByReferenceAsync(string reference, string[] includes)
            => connection.InvokeAsync<Product?>(
                "Product_FindByReferenceAsync",
                reference, includes);

        /// <inheritdoc cref="IApiHub.Product_FindByBarcodeAsync" />
        public Task<Product?> Product_FindByBarcodeAsync(string barcode, string[] includes)
            => connection.InvokeAsync<Product?>(
                "Product_FindByBarcodeAsync",
                barcode, includes);

        /// <inheritdoc cref="IApiHub.Product_FindBySupplierReferenceAsync" />
        public Task<Product?> Product_FindBySupplierReferenceAsync(Guid supplierId, string reference, string[] includes)
            => connection.InvokeAsync<Product?>(
                "Product_FindBySupplierReferenceAsync",
                supplierId, reference, includes);

        /// <inheritdoc cref="IApiHub.Product_FindBySupplierGTINAsync" />
        public Task<Product?> Product_FindBySupplierGTINAsync(Guid supplierId, string gtin, string[] includes)
            => connection.InvokeAsync<Product?>(
                "Product_FindBySupplierGTINAsync",
                supplierId, gtin, includes);

        /// <inheritdoc cref="IApiHub.Product_FindByPackagingGTINAsync" />
        public Task<Product?> Product_FindByPackagingGTINAsync(string gtin, string[] includes)
            => connection.InvokeAsync<Product?>(
                "Product_FindByPackagingGTINAsync",
                gtin, includes);

        /// <inheritdoc cref="IApiHub.Product_GetAllAsync" />
        public Task<List<Product>> Product_GetAllAsync(string search, ProductFilter filter, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<Product>>(
                "Product_GetAllAsync",
                search, filter, includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.Product_GetUpdatedSinceAsync" />
        public Task<List<Product>> Product_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
            => connection.InvokeAsync<List<Product>>(
                "Product_GetUpdatedSinceAsync",
                dateTime, includes, includeDeleted);

        /// <inheritdoc cref="IApiHub.Product_GetPaginatedAsync" />
        public Task<PaginatedResult<Product>> Product_GetPaginatedAsync(int pageNumber, int pageSize, string search, ProductFilter filter, string[] includes)
            => connection.InvokeAsync<PaginatedResult<Product>>(
                "Product_GetPaginatedAsync",
                pageNumber, pageSize, search, filter, includes);

        /// <inheritdoc cref="IApiHub.Product_GetFirstAsync" />
        public Task<Product?> Product_GetFirstAsync(List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<Product?>(
                "Product_GetFirstAsync",
                orderCriteria, includes);

        /// <inheritdoc cref="IApiHub.Product_GetLastAsync" />
        public Task<Product?> Product_GetLastAsync(List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<Product?>(
                "Product_GetLastAsync",
                orderCriteria, includes);

        /// <inheritdoc cref="IApiHub.Product_GetNextAsync" />
        public Task<Product?> Product_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[] includes)
            => connection.InvokeAsync<Product?>(
                "Product_GetNextAsync",
                currentId, orderCriteria, includes);

    }
}
