using Bralebex.Core.Entities;
using Bralebex.Core.Enums;

namespace Bralebex.Core.ValueObjects;
public class EggOrigin
{
    public required EggProducerSite EggProducerSite { get; init; }
    public required Location Location { get; init; }
    public required Supplier Supplier { get; init; }
    /// <summary>
    /// Derived on every read from the site's type code, so it always agrees with EggProducerSite.
    /// </summary>
    public EggProducerType EggProducerType => EggProducerType.FromCode(EggProducerTypeCode);
    public string Code => EggProducerSite.Code;
    /// <summary>
    /// External producer sites are named after the supplier; every other producer type is named after
    /// the own location. A missing reference yields an empty name rather than an exception.
    /// </summary>
    public string SupplierName => EggProducerTypeCode switch
    {
        EggProducerTypeCode.External => Supplier?.Name ?? string.Empty,
        _ => Location?.Name ?? string.Empty
    };

    public EggProductionSystem EggProductionSystem => EggProducerSite.EggProductionSystem;
    public EggProducerTypeCode EggProducerTypeCode => EggProducerSite.EggProducerTypeCode;
    /// <summary>
    /// Combines supplier or location name with the site code, e.g. "Name, Code"; starts with ", "
    /// when no name is found.
    /// </summary>
    public string Description => $"{SupplierName}, {Code}";
}
