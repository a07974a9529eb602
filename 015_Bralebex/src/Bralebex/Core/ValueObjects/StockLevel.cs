using Bralebex.Core.Entities;
using PolyType;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// Represents a stock level with its associated entities and other metadata.
/// </summary>
/// <param name="Product">The product.</param>
/// <param name="ProductPackaging">The product packaging or <see langword="null"/> if no specific packaging.</param>
/// <param name="Location">The inventory location.</param>
/// <param name="HandlingUnit">The handling unit within a <see cref="Bralebex.Core.Entities.Location "/>.</param>
/// <param name="Lot">The lot associated with this stock level or <see langword="null"/>.</param>
/// <param name="UOM">The unit of measure used for quantity at <see paramref="Location"/>.</param>
/// <param name="Quantity">The product quantity at <see paramref="Location"/>.</param>
/// <param name="Available">The quantity available at <see paramref="Location"/>.</param>
/// <param name="LastEnteredAt">The time stock last entered, or <see langword="null"/>.</param>
[GenerateShape]
public partial record class StockLevel(Product Product, ProductPackaging? ProductPackaging, Location Location, HandlingUnit HandlingUnit, Lot? Lot, UOM UOM, decimal Quantity, decimal Available, DateTime? LastEnteredAt)
{
    /// <summary>
    /// Gets the name.
    /// </summary>
    public string Name { get; }
    
    /// <summary>
    /// Gets the name of the product associated with this instance.
    /// </summary>
    public string ProductName { get; }
}
