/*
 * Links a product to a supplier and holds the supplier's own reference and GTIN for it.
 */
using System;

namespace Bralebex.Core.Entities;

public class ProductSupplier : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Guid? SupplierId { get; set; }

    public string SupplierReference { get; set; } = string.Empty;
    public string GTIN { get; set; } = string.Empty;

    public Product? Product { get; set; }
    public Supplier? Supplier { get; set; }
}
