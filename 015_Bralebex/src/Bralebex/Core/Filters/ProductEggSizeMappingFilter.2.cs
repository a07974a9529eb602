namespace Bralebex.Core.Filters;

/// <summary>
/// Represents filter criteria used to query product egg size mappings.
/// </summary>
public class ProductEggSizeMappingFilter
{
    /// <summary>
    /// Gets or sets the product identifier to filter by.
    /// </summary>
    public Guid? ProductId { get; set; }

    /// <summary>
    /// Gets or sets the egg size identifier to filter by.
    /// </summary>
    public Guid? EggSizeId { get; set; }
}
