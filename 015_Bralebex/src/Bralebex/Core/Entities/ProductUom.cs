/*
 * Per-product settings for one UOM: a decimal ToBaseFactor and flags for use in collection, sales,
 * purchase, and auto-packing.
 */
using System;

namespace Bralebex.Core.Entities;

public class ProductUom : BaseDbEntity
{
    public Guid? ProductId { get; set; }

    public Guid? UOMId { get; set; }

    public decimal ToBaseFactor { get; set; }

    public bool UseInCollection { get; set; }
    public bool UseInSales { get; set; }
    public bool UseInPurchase { get; set; }
    public bool AutoPack { get; set; }

    public Product? Product { get; set; }

    public UOM? UOM { get; set; }
}
