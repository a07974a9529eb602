/*
 * A numbered component of a product packaging: one product with its quantity and UOM. LineNumber
 * orders the lines within their packaging.
 */
using System;

namespace Bralebex.Core.Entities;

public class ProductPackagingLine : BaseDbEntity
{
    public Guid? ProductPackagingId { get; set; }
    public int LineNumber { get; set; }
    public Guid? ProductId { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }

    public ProductPackaging? ProductPackaging { get; set; }
    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
}
