namespace Bralebex.Core.Entities;

/// <summary>
/// How stock of a product is tracked (for example "lot": by lot).
/// </summary>
public class StockTrackingType : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
