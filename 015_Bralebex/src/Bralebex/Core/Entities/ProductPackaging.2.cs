/*
 * A named packaging of a product, with a quantity in a UOM, a GTIN and an alternate reference. Its
 * numbered lines list the component products that make it up.
 */
using System;
using System.Collections.Generic;

namespace Bralebex.Core.Entities;

public class ProductPackaging : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Guid? UOMId { get; set; }
    public Guid? ProductPackagingTypeId { get; set; }
    public decimal Quantity { get; set; }

    public string Name { get; set; } = string.Empty;
    public string GTIN { get; set; } = string.Empty;
    public string AltReference { get; set; } = string.Empty;

    public Product? Product { get; set; }
    public UOM? UOM { get; set; }

    public List<ProductPackagingLine>? ProductPackagingLines { get; set; }
}
