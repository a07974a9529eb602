/*
 * Declares one query that takes a PackSpecProduct, a decimal quantity and a location Guid, and
 * returns a list of PackagingMaterialStockModel.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IPackagingMaterialService
{
    Task<List<PackagingMaterialStockModel>> GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId);
}
