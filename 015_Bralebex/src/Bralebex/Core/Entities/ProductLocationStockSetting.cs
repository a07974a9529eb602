using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents a location-specific stock setting for a product, allowing to define a different minimum stock quantity for a given location
/// </summary>
[SupportedOSPlatform("android26.0")]
[SupportedOSPlatform("browser")]
[SupportedOSPlatform("windows10.0.17763.0")]
public sealed partial class ProductLocationStockSetting : BaseDbEntity, ISoftDeletable
{
    /// <summary>
    /// Gets or sets the product identifier participating in this mapping.
    /// </summary>
    public Guid? ProductId { get; set; }

    /// <summary>
    /// Gets or sets the location identifier participating in this mapping.
    /// </summary>
    public Guid? LocationId { get; set; }

    /// <summary>
    /// Gets or sets the minimum stock quantity.
    /// </summary>
    public decimal MinimumStock { get; set; }

    /// <summary>
    /// Gets or sets the loaded product navigation property.
    /// </summary>
    public Product? Product { get; set; }

    /// <summary>
    /// Gets or sets the loaded location navigation property.
    /// </summary>
    public Location? Location { get; set; }
}
