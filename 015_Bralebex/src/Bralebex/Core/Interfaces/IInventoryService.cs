/*
 * Declares inventory queries: stock levels, handling units held in given locations, stock history,
 * the balance for one product, and current stock per product with or without packaging. Most of
 * these take an optional InventoryFilter.
 */
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IInventoryService
{
    /// <summary>
    /// Both includeNegative and useOperationalUom default to true, so a call that omits them sets
    /// both flags.
    /// </summary>
    Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter filter = null, bool includeNegative = true, bool useOperationalUom = true);
    /// <summary>
    /// Takes a list of location Guids. The product type Guid is nullable and null by default, and
    /// the element type is named with its Entities prefix.
    /// </summary>
    Task<List<Entities.HandlingUnit>> GetHandlingUnitsInLocationsAsync(List<Guid> locationIds, Guid? productTypeId = null, string[] includes = null);
    Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter filter = null);
    /// <summary>
    /// Takes a single product Guid, with no filter, and returns one StockBalance.
    /// </summary>
    Task<StockBalance> GetStockBalanceAsync(Guid productId);
    Task<List<ProductQuantity>> GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter filter = null);
    /// <summary>
    /// Returns a dictionary keyed by product Guid with decimal values.
    /// GetCurrentStockForProductsAndPackagingsAsync returns a list of ProductQuantity instead.
    /// </summary>
    Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter filter = null);
}
