/*
 * Stock queries kept apart from the generic entity repository; this interface declares no write
 * methods. The filter is optional on every method that takes one. GetCurrentStockForProductsAsync
 * returns quantities keyed by Guid. GetHandlingUnitsInLocationsAsync takes a list of location Ids,
 * an optional product type and include paths.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Persistence.Interfaces;

/// <summary>
/// Stock read from the document movements: levels, history, balances and totals per product.
/// </summary>
public interface IInventoryRepository
{
    Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter? filter = null, bool includeNegative = true, bool useOperationalUom = true);

    Task<List<HandlingUnit>> GetHandlingUnitsInLocationsAsync(List<Guid> locationIds, Guid? productTypeId = null, string[]? includes = null);

    Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter? filter = null);

    Task<StockBalance> GetStockBalanceAsync(Guid productId);

    Task<List<ProductQuantity>> GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter? filter = null);

    Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter? filter = null);
}
