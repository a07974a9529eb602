namespace Bralebex.Core.Entities;

/// <summary>
/// The quantity of a run product made in one production batch, on the lanes in ScopeLanesStr,
/// with the boxes labelled for it.
/// </summary>
public class ProductionRunProductBatch : BaseDbEntity
{
    public Guid? ProductionRunProductId { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public string? ScopeLanesStr { get; set; }
    public decimal Quantity { get; set; }
    public decimal ReportedQuantity { get; set; }

    public List<ProductionRunBox>? ProductionRunBoxes { get; set; }
}
