namespace Bralebex.Core.Entities;

/// <summary>
/// Represents a compatibility mapping between a product and a handling unit type, allowing to define which handling unit types are compatible for a given product.
/// </summary>
[SupportedOSPlatform("android26.0")]
[SupportedOSPlatform("browser")]
[SupportedOSPlatform("windows10.0.17763.0")]
public sealed partial class ProductHandlingUnitTypeMapping : BaseDbEntity, ISoftDeletable
{
    /// <summary>
    /// Gets or sets the product identifier participating in this compatibility mapping.
    /// </summary>
    public Guid? ProductId { get; set; }

    /// <summary>
    /// Gets or sets the handling unit type identifier participating in this compatibility mapping.
    /// </summary>
    public Guid? HandlingUnitTypeId { get; set; }

    /// <summary>
    /// Gets or sets the maximum quantity of the product that can be contained in a single unit of the handling unit type.
    /// </summary>
    public decimal Quantity { get; set; }

    /// <summary>
    /// Gets or sets the UOM identifier optionally associated of the product in this compatibility mapping.
    /// </summary>
    public Guid? UOMId { get; set; }

    /// <summary>
    /// Gets or sets the loaded product navigation property.
    /// </summary>
    public Product? Product { get; set; }

    /// <summary>
    /// Gets or sets the loaded handling unit type navigation property.
    /// </summary>
    public HandlingUnitType? HandlingUnitType { get; set; }

    /// <summary>
    /// Gets or sets the loaded UOM navigation property.
    /// </summary>
    public UOM? UOM { get; set; }
}
