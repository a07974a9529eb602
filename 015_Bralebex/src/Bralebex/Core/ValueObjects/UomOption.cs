using Bralebex.Core.Entities;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// Projects a <see cref="UOM"/> together with its per-product factors and flags.
/// </summary>
public class UomOption
{
    public required UOM Uom { get; init; }
    public required decimal UomFactor { get; init; }
    /// <summary>
    /// Converts a quantity in this unit to the product's base unit; e.g. factor 30 turns 2 of this
    /// unit into 60 base units.
    /// </summary>
    public required decimal ToBaseFactor { get; init; }
    public required bool UseInSales { get; init; }
    public required bool UseInPurchase { get; init; }
    public required bool AutoPack { get; init; }
    public required bool IsDefaultSalesUom { get; init; }
    public required bool IsDefaultPurchaseUom { get; init; }
}
