using Bralebex.Core.Enums;

namespace Bralebex.Core.Entities;

/// <summary>
/// Packaging material moved by a document: the product and quantity, the units it is counted in
/// and the locations it moves from and to.
/// </summary>
public class PackagingMaterialAllocation : BaseDbEntity
{
    public Guid? DocumentId { get; set; }
    public StockMovementTypeCode StockMovementType { get; set; }
    public Guid? ProductId { get; set; }
    public decimal UnitsPerPackage { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }
    public decimal UOMFactor { get; set; }
    public decimal BaseQuantity { get; set; }
    public Guid? MainUOMId { get; set; }
    public decimal MainUOMQuantity { get; set; }
    public decimal UOMToMainFactor { get; set; }
    public Guid? OriginLocationId { get; set; }
    public Guid? DestinationLocationId { get; set; }

    public Document? Document { get; set; }
    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
    public UOM? MainUOM { get; set; }
    public Location? OriginLocation { get; set; }
    public Location? DestinationLocation { get; set; }
}
