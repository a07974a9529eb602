/*
 * Pairs a product with a handling unit type by Guid keys and records a packaging quantity for that
 * pairing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using PolyType;

namespace Bralebex.Core.Entities;

[GenerateShape]
public partial class ProductHandlingUnitTypeMapping : ModifiableEntity<Guid>
{
    [Required]
    public Guid ProductUID { get; set; } = Guid.Empty;

    [Required]
    public Guid HandlingUnitTypeUID { get; set; } = Guid.Empty;

    /// <summary>
    /// Required never rejects an int, so the default 0 still validates.
    /// </summary>
    [Required]
    public int HandlingUnitPackagingQty { get; set; } = 0;
}
