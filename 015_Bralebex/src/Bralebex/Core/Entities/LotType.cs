using Bralebex.Core.Enums;

namespace Bralebex.Core.Entities;

/// <summary>
/// Kind of lot. Its requirements say which traceability fields a lot of this type carries; lots
/// copy them when they are created.
/// </summary>
public class LotType : BaseDbEntity
{
    /// <summary>
    /// Fixed ids of the built-in lot types; they must match the stored rows.
    /// </summary>
    public static readonly Guid RawEggId = Guid.Parse("7D5CB4CC-0316-463A-B394-F5DE07D1652E");
    public static readonly Guid IndustryEggId = Guid.Parse("C31E405D-0260-4AD7-9024-09DABF856B8A");
    public static readonly Guid CustomId = Guid.Parse("2717F0FF-E5D4-407A-9D0F-F4A2546A770F");

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;

    public PropertyRequirement EggProductionSystemRequirement { get; set; }
    public PropertyRequirement EggProducerCodeRequirement { get; set; }
    public PropertyRequirement LayDateRequirement { get; set; }
    public PropertyRequirement ProductionDateRequirement { get; set; }
    public PropertyRequirement BestBeforeDateRequirement { get; set; }
}
