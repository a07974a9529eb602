using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents a many-to-many mapping between products and egg sizes.
/// </summary>
[SupportedOSPlatform("android26.0")]
[SupportedOSPlatform("browser")]
[SupportedOSPlatform("windows10.0.17763.0")]
public sealed partial class ProductEggSizeMapping : BaseDbEntity, ISoftDeletable
{
    /// <summary>
    /// Gets or sets the identifier of the mapped product.
    /// </summary>
    [Required]
    public Guid? ProductId { get; set; }

    /// <summary>
    /// Gets or sets the identifier of the mapped egg size.
    /// </summary>
    [Required]
    public Guid? EggSizeId { get; set; }

    /// <summary>
    /// Gets or sets the deactivation flag.
    /// </summary>
    public bool IsDeleted { get; set; }

    /// <summary>
    /// Gets or sets the mapped egg size.
    /// </summary>
    public EggSize? EggSize { get; set; }
}
