using System;
using PolyType;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents the many-to-many relationship between PackSpec and Product,
/// mapping to the Glossary_PackSpec_Product junction table.
/// </summary>
[GenerateShape]
public partial class PackSpecProduct
{
    /// <summary>
    /// Foreign key to the parent pack spec.
    /// </summary>
    public Guid PackSpecId { get; set; }

    /// <summary>
    /// Foreign key to the product.
    /// </summary>
    public Guid ProductId { get; set; }

    // --- Navigation properties ---

    /// <summary>
    /// Navigation property to the parent pack spec.
    /// </summary>
    public PackSpec? PackSpec { get; set; }

    /// <summary>
    /// Navigation property to the product.
    /// </summary>
    public Product? Product { get; set; }
}
