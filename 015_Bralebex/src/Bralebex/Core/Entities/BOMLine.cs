namespace Bralebex.Core.Entities;

/// <summary>
/// A component of a bill of materials: a product and its quantity in the given unit.
/// </summary>
public class BOMLine : BaseDbEntity
{
    public Guid? BOMId { get; set; }
    public int LineNumber { get; set; }
    public Guid? ProductId { get; set; }
    public decimal ProductQuantity { get; set; }
    public Guid? UOMId { get; set; }

    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
}
