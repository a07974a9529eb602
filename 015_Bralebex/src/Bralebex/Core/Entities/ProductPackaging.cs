using System.ComponentModel.DataAnnotations;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents an internal or supplier packaging definition (product packaging) for a product.
/// Supports many-to-many mapping of lines containing product units with different quantities of a product.
/// If supplier-specific, a product supplier mapping exists with the same GTIN value.
/// Examples of different configurations:
/// Product units with different quantities: Pen units with Blue, Green, Black ink colors or packagings for empty, half, or full gas containers.
/// Products inside the packaging with different quantities: Toothpaste, Lip balm, Toothbrushes, Floss, Mouthwash, Dental Gel in an oral care starter kit.
/// </summary>
[SupportedOSPlatform("android26.0")]
[SupportedOSPlatform("browser")]
[SupportedOSPlatform("windows10.0.17763.0")]
public sealed partial class ProductPackaging : BaseDbEntity, ISoftDeletable
{
    /// <summary>
    /// Gets or sets the identifier of the product who owns this product packaging.
    /// </summary>
    [Required]
    public Guid? ProductId { get; set; }

    /// <summary>
    /// Gets or sets the optional default unit of measure ID.
    /// </summary>
    public Guid? UOMId { get; set; }

    /// <summary>
    /// Gets or sets the identifier of the product packaging type like Silos, Trailers, Bags, Bins, etc.
    /// </summary>
    public Guid? ProductPackagingTypeId { get; set; }

    /// <summary>
    /// Gets or sets the name of this product packaging.
    /// </summary>
    [Required]
    [MaxLength(50)]
    public string Name { get; set; } = null!;

    /// <summary>
    /// Gets or sets the packaging quantity in the default UOM for internal manufacturing packagings, or supplier-specific UOM for supplier product packagings.
    /// </summary>
    [Required]
    public decimal Quantity { get; set; }

    /// <summary>
    /// Gets or sets the GS1-128 86 February – 2017 Global Trade Item Number (GTIN) of this product packaging type.
    /// </summary>
    [RegexMatch(AppRegexPattern.GTINCase)]
    [MaxLength(50)]
    public string? GTIN { get; set; }

    /// <summary>
    /// Gets or sets an additional non unique alternative reference or identifier for the product packaging.
    /// </summary>
    [MinLength(1)]
    [MaxLength(50)]
    public string? AltReference { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this product packaging has been logically deleted.
    /// </summary>
    public bool IsDeleted { get; set; }

    /// <summary>
    /// Gets or sets the loaded product navigation property.
    /// </summary>
    public Product? Product { get; set; }

    /// <summary>
    /// Gets or sets the loaded UOM navigation property.
    /// </summary>
    public UOM? UOM { get; set; }

    /// <summary>
    /// Gets or sets the loaded product packaging lines.
    /// </summary>
    public List<ProductPackagingLine> ProductPackagingLines { get; set; } = [];
}
