namespace Bralebex.Core.Entities;

/// <summary>
/// Bill of materials of a finished product: the components (Lines) used for BaseQuantity units,
/// and the fresh eggs they take. The JalmeRel settings drive packaging label printing.
/// </summary>
public class BOM : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    public int BaseQuantity { get; set; }
    public int FreshEggQuantity { get; set; }
    public bool IsActive { get; set; } = true;
    public Guid ProductId { get; set; }
    public string? JalmeRelPackagingTemplateCode { get; set; }
    public bool JalmeRelUseAltPackingCenterCode { get; set; }

    public List<BOMLine>? Lines { get; set; }
}
