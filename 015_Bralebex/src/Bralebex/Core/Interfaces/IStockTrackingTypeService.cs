/*
 * Declares a nullable lookup of a stock tracking type by id and a list of all of them.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IStockTrackingTypeService
{
    Task<StockTrackingType?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<StockTrackingType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
