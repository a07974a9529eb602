namespace Bralebex.Core.Entities;

/// <summary>
/// A batch of a production run: the eggs graded between StartDateTime and EndDateTime under one
/// batch code and trade lot code. The Confirmed flags record which outputs were confirmed.
/// </summary>
public class ProductionBatch : BaseDbEntity
{
    public Guid? SeriesId { get; set; }
    public Guid? ProductionRunId { get; set; }
    public DateTime ProductionDate { get; set; }
    public long LotSequenceNumber { get; set; }
    public string BatchCode { get; set; } = string.Empty;
    public string TradeLotCode { get; set; } = string.Empty;
    public DateTime StartDateTime { get; set; }
    public DateTime? EndDateTime { get; set; }
    public Guid? PackingCenterLocationId { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public string? EggProducerCode { get; set; }
    public DateTime? LayDate { get; set; }
    public DateTime? BestBeforeDate { get; set; }
    public bool FinishedGoodsConfirmed { get; set; }
    public bool ByproductsConfirmed { get; set; }
    public bool WasteConfirmed { get; set; }
    public bool IsAwaitingConfirmation { get; set; }

    public Series? Series { get; set; }
    public ProductionRun? ProductionRun { get; set; }
    public Location? PackingCenterLocation { get; set; }
    public EggProductionSystem? EggProductionSystem { get; set; }
}
