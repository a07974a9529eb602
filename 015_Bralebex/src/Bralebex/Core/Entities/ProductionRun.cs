namespace Bralebex.Core.Entities;

/// <summary>
/// A run of an egg grader: the products it packs, the supplies fed into it and the batches it
/// produced.
/// </summary>
public class ProductionRun : BaseDbEntity
{
    public DateTime Date { get; set; }
    public DateTime StartDateTime { get; set; }
    public DateTime? EndDateTime { get; set; }
    public Guid? EggGraderId { get; set; }
    public Guid? PackingCenterLocationId { get; set; }
    public Guid? OriginLocationId { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public Guid? ProductionRunStatusId { get; set; }

    public EggGrader? EggGrader { get; set; }
    public Location? PackingCenterLocation { get; set; }
    public Location? OriginLocation { get; set; }
    public Location? DestinationLocation { get; set; }
    public ProductionRunStatus? ProductionRunStatus { get; set; }
    public List<ProductionRunProduct>? ProductionRunProducts { get; set; }
    public List<ProductionRunSupply>? ProductionRunSupplies { get; set; }
    public List<ProductionBatch>? ProductionBatches { get; set; }
}
