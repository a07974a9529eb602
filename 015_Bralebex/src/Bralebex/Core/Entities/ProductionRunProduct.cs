/*
 * Records one product packed in a production run: its order document, product, BOM, current and
 * next packaging, and quantities. The split of its output across production batches is kept in
 * ProductionRunProductBatches.
 */
namespace Bralebex.Core.Entities;

/// <summary>
/// A product packed in a production run, on the grader lanes listed in LanesStr (comma-separated)
/// and the zones in ZonesStr.
/// </summary>
public class ProductionRunProduct : BaseDbEntity
{
    public Guid? ProductionRunId { get; set; }
    public int MobaId { get; set; }
    public Guid? ProductionOrderDocumentId { get; set; }
    public DateTime? StartDate { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? BOMId { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public Guid? NextProductPackagingId { get; set; }
    /// <summary>
    /// Planned, reported and final quantities are stored separately; nothing in this class derives
    /// one from another.
    /// </summary>
    public decimal PlannedQuantity { get; set; }
    public decimal ReportedQuantity { get; set; }
    public decimal Quantity { get; set; }
    public DateTime? BestBeforeDate { get; set; }
    /// <summary>
    /// Lanes and zones are kept as plain text, so code that needs individual lanes must split the
    /// string itself.
    /// </summary>
    public string LanesStr { get; set; } = string.Empty;
    public string ZonesStr { get; set; } = string.Empty;
    public Guid? ProductionStateId { get; set; }

    public Document? ProductionOrderDocument { get; set; }
    public Product? Product { get; set; }
    public BOM? BOM { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public ProductPackaging? NextProductPackaging { get; set; }
    public ProductionState? ProductionState { get; set; }
    public ProductionRun? ProductionRun { get; set; }
    public List<ProductionRunProductBatch>? ProductionRunProductBatches { get; set; }
}
