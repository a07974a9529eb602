namespace Bralebex.Core.Entities;

/// <summary>
/// The part of a supply that went into one production batch, on the zones in ScopeZonesStr, with
/// the dirty and cracked eggs counted for it.
/// </summary>
public class ProductionRunSupplyBatch : BaseDbEntity
{
    public Guid? ProductionRunSupplyId { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public string? ScopeZonesStr { get; set; }
    public bool IsConfirmed { get; set; }
    public decimal DirtyQuantity { get; set; }
    public decimal CrackedQuantity { get; set; }
}
