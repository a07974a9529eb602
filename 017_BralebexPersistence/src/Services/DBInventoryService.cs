/*
 * Implements IInventoryService by handing each call, with its arguments as given, to the inventory
 * repository and returning the result. The class holds no other state and no database context.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Stock queries; each one is answered by the inventory repository.
/// </summary>
public class DBInventoryService : IInventoryService
{
    /// <summary>
    /// This is the only dependency, and every method reads through it.
    /// </summary>
    private readonly IInventoryRepository _inventoryRepository;

    public DBInventoryService(IInventoryRepository inventoryRepository)
    {
        _inventoryRepository = inventoryRepository;
    }

    /// <summary>
    /// Both flags default to true at this level, so a caller that omits them passes true for both;
    /// DBEggGraderService passes false for both.
    /// </summary>
    public async Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter? filter = null, bool includeNegative = true, bool useOperationalUom = true)
    {
        return await _inventoryRepository.GetStockLevelsAsync(filter, includeNegative, useOperationalUom);
    }

    public async Task<List<HandlingUnit>> GetHandlingUnitsInLocationsAsync(List<Guid> locationIds, Guid? productTypeId = null, string[]? includes = null)
    {
        return await _inventoryRepository.GetHandlingUnitsInLocationsAsync(locationIds, productTypeId, includes);
    }

    public async Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter? filter = null)
    {
        return await _inventoryRepository.GetStockHistoryAsync(filter);
    }

    /// <summary>
    /// This query takes a single product id, while the others take an optional filter that is
    /// passed on even when null.
    /// </summary>
    public async Task<StockBalance> GetStockBalanceAsync(Guid productId)
    {
        return await _inventoryRepository.GetStockBalanceAsync(productId);
    }

    public async Task<List<ProductQuantity>> GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter? filter = null)
    {
        return await _inventoryRepository.GetCurrentStockForProductsAndPackagingsAsync(filter);
    }

    public async Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter? filter = null)
    {
        return await _inventoryRepository.GetCurrentStockForProductsAsync(filter);
    }
}
