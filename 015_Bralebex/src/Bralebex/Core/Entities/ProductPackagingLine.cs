using System.ComponentModel.DataAnnotations;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents a product packaging line, which defines a specific quantity of a product in a packaging.
/// </summary>
[SupportedOSPlatform("android26.0")]
[SupportedOSPlatform("browser")]
[SupportedOSPlatform("windows10.0.17763.0")]
public sealed partial class ProductPackagingLine : BaseDbEntity, ISoftDeletable
{
    /// <summary>
    /// Gets or sets the identifier of the product packaging that this line belongs to.
    /// </summary>
    [Required]
    public Guid? ProductPackagingId { get; set; }

    /// <summary>
    /// Gets or sets the sequential number of this line within the product packaging.
    /// </summary>
    [Required]
    public int LineNumber { get; set; }

    /// <summary>
    /// Gets or sets the product identifier at this line.
    /// </summary>
    [Required]
    public Guid? ProductId { get; set; }

    /// <summary>
    /// Gets or sets the quantity of product in this line.
    /// </summary>
    [Required]
    public decimal Quantity { get; set; }

    /// <summary>
    /// Gets or sets the unit of measure identifier for the quantity in this line.
    /// </summary>
    [Required]
    public Guid? UOMId { get; set; }

    /// <summary>
    /// Gets or sets the product packaging that this line belongs to.
    /// </summary>
    [Required]
    public ProductPackaging? ProductPackaging { get; set; }

    /// <summary>
    /// Gets or sets the product at this line.
    /// </summary>
    public Product? Product { get; set; }

    /// <summary>
    /// Gets or sets the unit of measure for the quantity in this line.
    /// </summary>
    public UOM? UOM { get; set; }

    /// <summary>
    /// Gets or sets an indication if this product packaging line has been logically deleted.
    /// </summary>
    public bool IsDeleted { get; set; }
}
