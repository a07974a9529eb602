/*
 * Exposes lookups, listing and changes for locations, lots, lot types, offline shipments,
 * packaging materials, pack specs and their parts, product types and products to SignalR callers.
 * Each method awaits one service field and returns that service's result unchanged. The first,
 * last, next and previous methods first turn the caller's serializable order criteria into typed
 * criteria for the entity. Add, update, save and successful delete calls also tell every other
 * connected client about the change through an event on Clients.Others. That event is started only
 * after the service call returns, so a call that throws sends no event.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bralebex.Server.Hubs
{
	public partial class ApiHub : Hub<IApiHubClient>, IApiHub
	{
		#region Location
		/// <summary>
		/// Returns the first location under the caller's ordering. The null-conditional chain keeps
		/// a null list as null, so the service receives null rather than an empty list. An empty
		/// list still becomes an empty typed list.
		/// </summary>
		public async Task<Location?> Location_GetFirstAsync(
				List<SerializableOrderCriterion>? serializableOrderCriterion = null,
				string[]? includes = null)
		{
			// Each criterion is converted separately into an OrderCriterion<Location>, and the
			// list keeps the order the caller sent. For example, [Name, Code] stays Name first,
			// then Code.
			var locationOrderCriterion = serializableOrderCriterion?
				.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Location>(soc))
				.ToList(); // Convert to a orderCriterion list

			var result = await _locationService.GetFirstAsync(locationOrderCriterion, includes);
			return result;
		}
		/// <summary>
		/// Works like Location_GetFirstAsync, with the same criteria conversion and null handling,
		/// but asks the service for the last location.
		/// </summary>
		public async Task<Location?> Location_GetLastAsync(
			List<SerializableOrderCriterion>? serializableOrderCriterion = null,
			string[]? includes = null)
		{
			var locationOrderCriterion = serializableOrderCriterion?
					.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Location>(soc))
					.ToList(); // Convert to a orderCriterion list

			var result = await _locationService.GetLastAsync(locationOrderCriterion, includes);
			return result;
		}
		/// <summary>
		/// currentId is the location to step from, and the converted ordering decides which
		/// location counts as next. Both values go to the service unchanged.
		/// </summary>
		public async Task<Location?> Location_GetNextAsync(
			Guid currentId,
			List<SerializableOrderCriterion>? serializableOrderCriterion = null,
			string[]? includes = null)
		{
			var locationOrderCriterion = serializableOrderCriterion?
				.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Location>(soc))
				.ToList(); // Convert to a orderCriterion list

			var result = await _locationService.GetNextAsync(currentId, locationOrderCriterion, includes);
			return result;
		}
		/// <summary>
		/// Mirrors Location_GetNextAsync, stepping one place back under the same converted
		/// ordering.
		/// </summary>
		public async Task<Location?> Location_GetPreviousAsync(
			Guid currentId,
			List<SerializableOrderCriterion>? serializableOrderCriterion = null,
			string[]? includes = null)
		{
			var locationOrderCriterion = serializableOrderCriterion?
				.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Location>(soc))
				.ToList(); // Convert to a orderCriterion list

			var result = await _locationService.GetPreviousAsync(currentId, locationOrderCriterion, includes);
			return result;
		}
		/// <summary>
		/// The Location_Created event carries the Guid the service returned, not any Id set on the
		/// incoming location.
		/// </summary>
		public async Task<Guid> Location_AddAsync(Location location)
		{
			var result = await _locationService.AddAsync(location);
			// The discard means the send task is not awaited. The caller gets its Guid without
			// waiting for other clients to be reached, and a failed send is not observed here.
			_ = Clients.Others.Location_Created(result);
			return result;
		}
		/// <summary>
		/// Location_Updated is sent after every update that returns, whatever Guid the service
		/// gives back.
		/// </summary>
		public async Task<Guid> Location_UpdateAsync(Location location)
		{
			var result = await _locationService.UpdateAsync(location);
			_ = Clients.Others.Location_Updated(result);
			return result;
		}
		/// <summary>
		/// location.Id must be set whenever the delete can succeed, because Id!.Value is read to
		/// build the event.
		/// </summary>
		public async Task<bool> Location_DeleteAsync(Location location)
		{
			var result = await _locationService.DeleteAsync(location);
			// Other clients receive the Id sent by the caller, not the service result, and are
			// notified only when the service returned true.
			if (result)
				_ = Clients.Others.Location_Deleted(location.Id!.Value);
			return result;
		}
		#endregion

		#region Lot
		/// <summary>
		/// Pass-through lookup whose result is null when the service finds no lot for the id.
		/// </summary>
		public async Task<Lot?> Lot_FindByIdAsync(Guid id, string[]? includes = null)
		{
			var result = await _lotService.FindByIdAsync(id, includes);
			return result;
		}
		/// <summary>
		/// Loads every lot whose id is in ids. The same includes apply to each returned lot.
		/// </summary>
		public async Task<List<Lot>> Lot_GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null)
		{
			var result = await _lotService.GetByIdsAsync(ids, includes);
			return result;
		}
		/// <summary>
		/// search, filter and includeDeleted are all handed to the service. By default, deleted
		/// lots are left out.
		/// </summary>
		public async Task<List<Lot>> Lot_GetAllAsync(string? search = null, LotFilter? filter = null, string[]? includes = null,
			bool includeDeleted = false)
		{
			var result = await _lotService.GetAllAsync(search, filter, includes, includeDeleted);
			return result;
		}
		/// <summary>
		/// The nullable return lets the service report that no lot matched the filter.
		/// </summary>
		public async Task<DateTime?> Lot_GetLastUpdatedAtAsync(LotFilter? filter = null, bool includeDeleted = false)
		{
			var result = await _lotService.GetLastUpdatedAtAsync(filter, includeDeleted);
			return result;
		}
		/// <summary>
		/// Returns lots changed after dateTime. It uses the same filter and includeDeleted rules as
		/// Lot_GetLastUpdatedAtAsync.
		/// </summary>
		public async Task<List<Lot>> Lot_GetUpdatedSinceAsync(DateTime dateTime, LotFilter? filter = null,
				string[]? includes = null, bool includeDeleted = false)
		{
			var result = await _lotService.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
			return result;
		}

		/// <summary>
		/// pageNumber and pageSize go to the service unchecked. This overload takes a search string
		/// but no filter.
		/// </summary>
		public async Task<PaginatedResult<Lot>> Lot_GetPaginatedAsync(int pageNumber, int pageSize,
				string? search = null, string[]? includes = null)
		{
			var result = await _lotService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
			return result;
		}
		/// <summary>
		/// Creates or updates a lot depending on whether it arrives with an Id, and sends the
		/// matching event.
		/// </summary>
		public async Task<Guid> Lot_SaveAsync(Lot lot)
		{
			// isNew is read before SaveAsync, so the event reflects the lot as the caller sent it,
			// not any change the save makes to it. For example, a lot with Id null sends
			// Lot_Created with the new Guid, and a lot with Id set sends Lot_Updated.
			bool isNew = !lot.Id.HasValue; // Determine if the lot is new
			var result = await _lotService.SaveAsync(lot);

			if (isNew)
			{
				_ = Clients.Others.Lot_Created(result);
			}
			else
			{
				_ = Clients.Others.Lot_Updated(result);
			}
			return result;
		}
		/// <summary>
		/// Unlike Lot_SaveAsync, this sends no event to other clients and returns nothing to the
		/// caller.
		/// </summary>
		public async Task Lot_SyncManyAsync(List<Lot> lots)
		{
			await _lotService.SyncManyAsync(lots);
		}
		#endregion

		#region LotType
		/// <summary>
		/// The lot type region offers reads only, so no lot type events are ever sent from here.
		/// </summary>
		public async Task<LotType?> LotType_FindByIdAsync(Guid id, string[]? includes = null)
		{
			var result = await _lotTypeService.FindByIdAsync(id, includes);
			return result;
		}
		public async Task<List<LotType>> LotType_GetAllAsync(string[]? includes = null,
			bool includeDeleted = false)
		{
			// The service receives includes first; this overload has no search or filter.
			var result = await _lotTypeService.GetAllAsync(includes, includeDeleted);
			return result;
		}
		public async Task<List<LotType>> LotType_GetUpdatedSinceAsync(DateTime dateTime,
				string[]? includes = null, bool includeDeleted = false)
		{
			// Returns lot types changed after dateTime, under the same includes and includeDeleted
			// rules.
			var result = await _lotTypeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
			return result;
		}
		#endregion

		#region OfflineShipment
		public async Task<OfflineShipment?> OfflineShipment_FindByIdAsync(Guid id, string[]? includes = null)
		{
			var result = await _offlineShipmentService.FindByIdAsync(id, includes);
			return result;
		}
		/// <summary>
		/// Looks up a shipment by barcode instead of id and returns null when nothing matches.
		/// </summary>
		public async Task<OfflineShipment?> OfflineShipment_FindByBarcodeAsync(string barcode, string[]? includes = null)
		{
			var result = await _offlineShipmentService.FindByBarcodeAsync(barcode, includes);
			return result;
		}
		/// <summary>
		/// Search, filter, includes and includeDeleted go to the service in that order.
		/// </summary>
		public async Task<List<OfflineShipment>> OfflineShipment_GetAllAsync(string? search = null,
			OfflineShipmentFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
		{
			var result = await _offlineShipmentService.GetAllAsync(search, filter, includes, includeDeleted);
			return result;
		}
		/// <summary>
		/// Counts shipments under the same filter and deleted rule, without loading them.
		/// </summary>
		public async Task<int> OfflineShipment_GetCountAsync(OfflineShipmentFilter? filter = null,
			bool includeDeleted = false)
		{
			var result = await _offlineShipmentService.GetCountAsync(filter, includeDeleted);
			return result;
		}
		/// <summary>
		/// Uses the same new-or-existing test as Lot_SaveAsync. isNew is taken from the shipment's
		/// Id before the save, and it chooses between OfflineShipment_Created and
		/// OfflineShipment_Updated.
		/// </summary>
		public async Task<Guid> OfflineShipment_SaveAsync(OfflineShipment offlineShipping)
		{
			bool isNew = !offlineShipping.Id.HasValue; // Determine if the shipment is new
			var result = await _offlineShipmentService.SaveAsync(offlineShipping);

			if (isNew)
			{
				_ = Clients.Others.OfflineShipment_Created(result);
			}
			else
			{
				_ = Clients.Others.OfflineShipment_Updated(result);
			}
			return result;
		}
		#endregion

		#region PackagingMaterial
		/// <summary>
		/// Asks the service for packaging material stock for one pack spec product, the given
		/// quantity and one location. The list is returned exactly as the service builds it.
		/// </summary>
		public async Task<List<PackagingMaterialStockModel>> PackagingMaterial_GetPackagingMaterialStockAsync(
				PackSpecProduct packSpecProduct, decimal quantity, Guid locationId)
		{
			var result = await _packagingMaterialService.GetPackagingMaterialStockAsync(
				packSpecProduct, quantity, locationId);
			return result;
		}
		#endregion

		#region PackagingMaterialType
		/// <summary>
		/// Read-only lookup, null when no packaging material type has the id.
		/// </summary>
		public async Task<PackagingMaterialType?> PackagingMaterialType_FindByIdAsync(Guid id, string[]? includes = null)
		{
			var result = await _packagingMaterialTypeService.FindByIdAsync(id, includes);
			return result;
		}
		/// <summary>
		/// Lists packaging material types, leaving out deleted ones unless includeDeleted is true.
		/// </summary>
		public async Task<List<PackagingMaterialType>> PackagingMaterialType_GetAllAsync(string[]? includes = null,
				bool includeDeleted = false)
		{
			var result = await _packagingMaterialTypeService.GetAllAsync(includes, includeDeleted);
			return result;
		}
		#endregion

		#region PackSpec
		public async Task<PackSpec?> PackSpec_FindByIdAsync(Guid id, string[]? includes = null)
		{
			var result = await _packSpecService.FindByIdAsync(id, includes);
			return result;
		}
		/// <summary>
		/// Looks up a pack spec by its code string; the result is null when nothing matches.
		/// </summary>
		public async Task<PackSpec?> PackSpec_FindByCodeAsync(string code, string[]? includes = null)
		{
			var result = await _packSpecService.FindByCodeAsync(code, includes);
			return result;
		}
		public async Task<List<PackSpec>> PackSpec_GetAllAsync(string[]? includes = null,
			bool includeDeleted = false)
		{
			// Lists pack specs with optional includes, and deleted ones only on request.
			var result = await _packSpecService.GetAllAsync(includes, includeDeleted);
			return result;
		}
		public async Task<List<PackSpec>> PackSpec_GetUpdatedSinceAsync(DateTime dateTime,
				string[]? includes = null, bool includeDeleted = false)
		{
			// Returns pack specs changed after dateTime.
			var result = await _packSpecService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
			return result;
		}
		/// <summary>
		/// Pages pack specs with an optional search; like Lot_GetPaginatedAsync, it takes no
		/// filter.
		/// </summary>
		public async Task<PaginatedResult<PackSpec>> PackSpec_GetPaginatedAsync(int pageNumber, int pageSize,
				string? search = null, string[]? includes = null)
		{
			var result = await _packSpecService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
			return result;
		}
		/// <summary>
		/// Same conversion and null handling as Location_GetFirstAsync, but the criteria are typed
		/// for PackSpec.
		/// </summary>
		public async Task<PackSpec?> PackSpec_GetFirstAsync(
				List<SerializableOrderCriterion>? serializableOrderCriterion = null,
				string[]? includes = null)
		{
			var packSpecOrderCriterion = serializableOrderCriterion?
				.Select(soc => SerializableOrderCriterion.ToOrderCriterion<PackSpec>(soc))
				.ToList(); // Convert to a orderCriterion list

			var result = await _packSpecService.GetFirstAsync(packSpecOrderCriterion, includes);
			return result;
		}
		/// <summary>
		/// Returns the last pack spec under the converted ordering.
		/// </summary>
		public async Task<PackSpec?> PackSpec_GetLastAsync(
			List<SerializableOrderCriterion>? serializableOrderCriterion = null,
			string[]? includes = null)
		{
			var packSpecOrderCriterion = serializableOrderCriterion?
					.Select(soc => SerializableOrderCriterion.ToOrderCriterion<PackSpec>(soc))
					.ToList(); // Convert to a orderCriterion list

			var result = await _packSpecService.GetLastAsync(packSpecOrderCriterion, includes);
			return result;
		}
		/// <summary>
		/// currentId and the converted ordering together decide which pack spec follows.
		/// </summary>
		public async Task<PackSpec?> PackSpec_GetNextAsync(
			Guid currentId,
			List<SerializableOrderCriterion>? serializableOrderCriterion = null,
			string[]? includes = null)
		{
			var packSpecOrderCriterion = serializableOrderCriterion?
				.Select(soc => SerializableOrderCriterion.ToOrderCriterion<PackSpec>(soc))
				.ToList(); // Convert to a orderCriterion list

			var result = await _packSpecService.GetNextAsync(currentId, packSpecOrderCriterion, includes);
			return result;
		}
		/// <summary>
		/// Steps back from currentId under the same ordering that PackSpec_GetNextAsync uses.
		/// </summary>
		public async Task<PackSpec?> PackSpec_GetPreviousAsync(
			Guid currentId,
			List<SerializableOrderCriterion>? serializableOrderCriterion = null,
			string[]? includes = null)
		{
			var packSpecOrderCriterion = serializableOrderCriterion?
				.Select(soc => SerializableOrderCriterion.ToOrderCriterion<PackSpec>(soc))
				.ToList(); // Convert to a orderCriterion list

			var result = await _packSpecService.GetPreviousAsync(currentId, packSpecOrderCriterion, includes);
			return result;
		}
		/// <summary>
		/// PackSpec_Created carries the service's Guid, and the send is not awaited.
		/// </summary>
		public async Task<Guid> PackSpec_AddAsync(PackSpec packSpec)
		{
			var result = await _packSpecService.AddAsync(packSpec);
			_ = Clients.Others.PackSpec_Created(result);
			return result;
		}
		/// <summary>
		/// PackSpec_Updated is sent for every update that returns.
		/// </summary>
		public async Task<Guid> PackSpec_UpdateAsync(PackSpec packSpec)
		{
			var result = await _packSpecService.UpdateAsync(packSpec);
			_ = Clients.Others.PackSpec_Updated(result);
			return result;
		}
		/// <summary>
		/// packSpec.Id must be set whenever the delete can succeed, because Id!.Value is read for
		/// the event.
		/// </summary>
		public async Task<bool> PackSpec_DeleteAsync(PackSpec packSpec)
		{
			var result = await _packSpecService.DeleteAsync(packSpec);
			// Other clients receive the Id sent by the caller, not the service result, and are
			// notified only when the service returned true.
			if (result)
				_ = Clients.Others.PackSpec_Deleted(packSpec.Id!.Value);
			return result;
		}
		#endregion

		#region PackSpecLevel
		/// <summary>
		/// Lists pack spec levels as a read-only pass-through.
		/// </summary>
		public async Task<List<PackSpecLevel>> PackSpecLevel_GetAllAsync(string[]? includes = null,
				bool includeDeleted = false)
		{
			var result = await _packSpecLevelService.GetAllAsync(includes, includeDeleted);
			return result;
		}
		#endregion

		#region PackSpecMaterial
		/// <summary>
		/// Lists pack spec materials as a read-only pass-through.
		/// </summary>
		public async Task<List<PackSpecMaterial>> PackSpecMaterial_GetAllAsync(string[]? includes = null,
				bool includeDeleted = false)
		{
			var result = await _packSpecMaterialService.GetAllAsync(includes, includeDeleted);
			return result;
		}
		#endregion

		#region PackSpecProduct
		/// <summary>
		/// Lists pack spec products as a read-only pass-through.
		/// </summary>
		public async Task<List<PackSpecProduct>> PackSpecProduct_GetAllAsync(string[]? includes = null,
				bool includeDeleted = false)
		{
			var result = await _packSpecProductService.GetAllAsync(includes, includeDeleted);
			return result;
		}
		/// <summary>
		/// Returns the pack spec products that belong to one product id.
		/// </summary>
		public async Task<List<PackSpecProduct>> PackSpecProduct_GetByProductIdAsync(Guid productId, string[]? includes = null)
		{
			var result = await _packSpecProductService.GetByProductIdAsync(productId, includes);
			return result;
		}
		/// <summary>
		/// Returns pack spec products changed after dateTime.
		/// </summary>
		public async Task<List<PackSpecProduct>> PackSpecProduct_GetUpdatedSinceAsync(DateTime dateTime,
				string[]? includes = null, bool includeDeleted = false)
		{
			var result = await _packSpecProductService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
			return result;
		}
		#endregion

		#region ProductType
		/// <summary>
		/// includes has no default here, so callers must pass it, even if only as null.
		/// </summary>
		public async Task<List<ProductType>> ProductType_GetAllAsync(string[]? includes,
			bool includeDeleted = false)
		{
			var result = await _productTypeService.GetAllAsync(includes, includeDeleted);
			return result;
		}
		#endregion

		#region Product
		/// <summary>
		/// Product lookups return null when the service finds no match.
		/// </summary>
		public async Task<Product?> Product_FindByIdAsync(Guid id, string[]? includes = null)
		{
			var result = await _productService.FindByIdAsync(id, includes);
			return result;
		}
		/// <summary>
		/// Looks up a product by its reference string.
		/// </summary>
		public async Task<Product?> Product_FindByReferenceAsync(string reference, string[]? includes = null)
		{
			var result = await _productService.FindByReferenceAsync(reference, includes);
			return result;
		}
		/// <summary>
		/// Looks up a product by barcode.
		/// </summary>
		public async Task<Product?> Product_FindByBarcodeAsync(string barcode, string[]? includes = null)
		{
			var result = await _productService.FindByBarcodeAsync(barcode, includes);
			return result;
		}
		/// <summary>
		/// The reference is matched only within the given supplier, so two suppliers can share a
		/// reference.
		/// </summary>
		public async Task<Product?> Product_FindBySupplierReferenceAsync(Guid supplierId,
			string reference, string[]? includes = null)
		{
			var result = await _productService.FindBySupplierReferenceAsync(supplierId, reference, includes);
			return result;
		}
		/// <summary>
		/// The GTIN is scoped to a supplier here, unlike Product_FindByPackagingGTINAsync.
		/// </summary>
		public async Task<Product?> Product_FindBySupplierGTINAsync(Guid supplierId,
			string gtin, string[]? includes = null)
		{
			var result = await _productService.FindBySupplierGTINAsync(supplierId, gtin, includes);
			return result;
		}
		/// <summary>
		/// Looks up by a packaging GTIN with no supplier argument.
		/// </summary>
		public async Task<Product?> Product_FindByPackagingGTINAsync(string gtin, string[]? includes = null)
		{
			var result = await _productService.FindByPackagingGTINAsync(gtin, includes);
			return result;
		}
		/// <summary>
		/// Takes search, filter, includes and includeDeleted.
		/// </summary>
		public async Task<List<Product>> Product_GetAllAsync(string? search = null,
			ProductFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
		{
			var result = await _productService.GetAllAsync(search, filter, includes, includeDeleted);
			return result;
		}
		/// <summary>
		/// Returns products changed after dateTime; unlike Product_GetAllAsync, this takes no
		/// filter.
		/// </summary>
		public async Task<List<Product>> Product_GetUpdatedSinceAsync(DateTime dateTime,
				string[]? includes = null, bool includeDeleted = false)
		{
			var result = await _productService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
			return result;
		}
		/// <summary>
		/// Unlike the lot and pack spec versions, this paged query also accepts a ProductFilter.
		/// </summary>
		public async Task<PaginatedResult<Product>> Product_GetPaginatedAsync(int pageNumber, int pageSize,
				string? search = null, ProductFilter? filter = null, string[]? includes = null)
		{
			var result = await _productService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
			return result;
		}
		#endregion
	}
}
