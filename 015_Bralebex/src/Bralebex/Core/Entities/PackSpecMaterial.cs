/*
 * A material line inside a pack spec level. It pairs a main product, with its total and per-layer
 * quantities in its UOM, with an optional separator product that has its own per-layer quantity
 * and UOM.
 */
using System;

namespace Bralebex.Core.Entities;

public class PackSpecMaterial : BaseDbEntity
{
    public Guid? PackSpecLevelId { get; set; }
    public Enums.PackSpecMaterialType PackSpecMaterialType { get; set; }
    public Guid? ProductId { get; set; }
    public decimal Quantity { get; set; }
    public decimal QuantityPerLayer { get; set; }
    public Guid? UOMId { get; set; }

    public Guid? SeparatorProductId { get; set; }
    public decimal SeparatorQuantityPerLayer { get; set; }
    public Guid? SeparatorUOMId { get; set; }

    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
    public Product? SeparatorProduct { get; set; }
    public UOM? SeparatorUOM { get; set; }
}
