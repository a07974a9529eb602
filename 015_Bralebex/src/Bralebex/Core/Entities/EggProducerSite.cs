using Bralebex.Core.Enums;

namespace Bralebex.Core.Entities;

/// <summary>
/// An egg producer site (a farm), with its producer code and production system. External sites
/// belong to a supplier.
/// </summary>
public class EggProducerSite : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string? AltCode { get; set; }
    public EggProducerTypeCode EggProducerTypeCode { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public Guid? SupplierId { get; set; }
    public bool IsActive { get; set; } = true;

    public EggProductionSystem? EggProductionSystem { get; set; }
    public Supplier? Supplier { get; set; }
    public List<Location>? Locations { get; set; }
}
