using Bralebex.Core.Enums;

namespace Bralebex.Core.Entities;

/// <summary>
/// A supply of eggs fed into a production run (from a lot, a laying house or a supplier), on the
/// grader zones listed in ZonesStr (comma-separated).
/// </summary>
public class ProductionRunSupply : BaseDbEntity
{
    public Guid? ProductionRunId { get; set; }
    public int MobaId { get; set; }
    public DateTime? LayDate { get; set; }
    public InfeedTypeCode? InfeedTypeCode { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public Guid? PavillionId { get; set; }
    public Guid? SupplierId { get; set; }
    public Guid? LotId { get; set; }
    public bool IsNext { get; set; }
    public int SortOrder { get; set; }
    public Guid? EggProducerSiteId { get; set; }
    public string? EggProducerCode { get; set; }
    public decimal Quantity { get; set; }
    public string ZonesStr { get; set; } = string.Empty;
    public Guid? ProductionRunSupplyStatusId { get; set; }

    public EggProductionSystem? EggProductionSystem { get; set; }
    public Location? Pavillion { get; set; }
    public Supplier? Supplier { get; set; }
    public Lot? Lot { get; set; }
    public EggProducerSite? EggProducerSite { get; set; }
    public ProductionRunSupplyStatus? ProductionRunSupplyStatus { get; set; }
    public List<ProductionRunSupplyBatch>? ProductionRunSupplyBatches { get; set; }
}
