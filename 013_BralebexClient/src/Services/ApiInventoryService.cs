/*
 * Six stock queries, each an expression body that passes its arguments to the matching Inventory_
 * hub method. The server computes every level, balance and quantity, and the client keeps no cache
 * and raises no event.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Client.Services;

/// <summary>
/// Stock queries, answered by the server hub; nothing here writes.
/// </summary>
public class ApiInventoryService : IInventoryService
{
    private readonly IApiClient _apiClient;

    public ApiInventoryService(IApiClient apiCLient)
    {
        _apiClient = apiCLient;
    }

    /// <summary>
    /// Both flags default to true, so a call with no arguments asks for negative levels and sets
    /// useOperationalUom as well. Pass false to turn either off.
    /// </summary>
    public async Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter? filter = null, bool includeNegative = true, bool useOperationalUom = true)
        => await _apiClient.Hub.Inventory_GetStockLevelsAsync(filter, includeNegative, useOperationalUom);

    /// <summary>
    /// The location ids are sent as given. When productTypeId is set, the server narrows the units
    /// to that product type.
    /// </summary>
    public async Task<List<HandlingUnit>> GetHandlingUnitsInLocationsAsync(List<Guid> locationIds, Guid? productTypeId = null, string[]? includes = null)
        => await _apiClient.Hub.Inventory_GetHandlingUnitsInLocationsAsync(locationIds, productTypeId, includes);

    public async Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter? filter = null)
        => await _apiClient.Hub.Inventory_GetStockHistoryAsync(filter);

    public async Task<StockBalance> GetStockBalanceAsync(Guid productId)
        => await _apiClient.Hub.Inventory_GetStockBalanceAsync(productId);

    public async Task<List<ProductQuantity>> GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter? filter = null)
        => await _apiClient.Hub.Inventory_GetCurrentStockForProductsAndPackagingsAsync(filter);

    /// <summary>
    /// The dictionary is keyed by product id, with a decimal quantity for each key.
    /// </summary>
    public async Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter? filter = null)
        => await _apiClient.Hub.Inventory_GetCurrentStockForProductsAsync(filter);
}
