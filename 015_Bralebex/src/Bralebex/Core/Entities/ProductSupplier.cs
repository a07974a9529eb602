using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents a supplier-specific reference mapping for a product, allowing to store the supplier reference and/or GTIN associated with a product.
/// </summary>
[SupportedOSPlatform("android26.0")]
[SupportedOSPlatform("browser")]
[SupportedOSPlatform("windows10.0.17763.0")]
public sealed partial class ProductSupplier : BaseDbEntity, ISoftDeletable
{
    /// <summary>
    /// Gets or sets the product identifier participating in this mapping.
    /// </summary>
    public Guid? ProductId { get; set; }

    /// <summary>
    /// Gets or sets the supplier identifier participating in this mapping.
    /// </summary>
    public Guid? SupplierId { get; set; }

    /// <summary>
    /// Gets or sets the product reference used by the supplier to identify this product, which may differ from the internal product reference.
    /// </summary>
    public string? SupplierReference { get; set; }

    /// <summary>
    /// Gets or sets the GS1-128 86 February – 2017 compliant Global Trade Item Number (GTIN) used by the supplier to identify this product, which may differ from the internal product GTIN.
    /// </summary>
    public string? GTIN { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this product–supplier mapping has been logically deleted.
    /// </summary>
    public bool IsDeleted { get; set; }

    /// <summary>
    /// Gets or sets the loaded product navigation property.
    /// </summary>
    public Product? Product { get; set; }
}
