namespace Bralebex.Core.Entities;

/// <summary>
/// Links a production run to a production order document it works on.
/// </summary>
public class ProductionRunProductionOrder : BaseDbEntity
{
    public Guid? ProductionRunId { get; set; }
    public Guid? ProductionOrderId { get; set; }

    public Document? ProductionOrder { get; set; }
}
