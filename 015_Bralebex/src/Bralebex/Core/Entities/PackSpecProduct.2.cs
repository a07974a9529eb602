/*
 * A product line in a pack spec. It holds a per-unit quantity and a total quantity, each with its
 * own UOM, so the two can be counted in different units.
 */
using System;

namespace Bralebex.Core.Entities;

public class PackSpecProduct : BaseDbEntity
{
    public Guid? PackSpecId { get; set; }

    public string Name { get; set; } = string.Empty;

    public Guid? ProductId { get; set; }

    public decimal Quantity { get; set; }

    public decimal TotalQuantity { get; set; }

    public Guid? QuantityUOMId { get; set; }
    public Guid? TotalQuantityUOMId { get; set; }

    public PackSpec? PackSpec { get; set; }

    public Product? Product { get; set; }

    public UOM? QuantityUOM { get; set; }

    public UOM? TotalQuantityUOM { get; set; }
}
