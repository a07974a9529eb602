namespace Bralebex.Core.Dtos.Print;

/// <summary>
/// One product held by a handling unit: Quantity counts packagings, ContainedQuantity the units.
/// </summary>
public class HandlingUnitProductPrintDto
{
    public ProductPrintDto Product { get; set; } = new();
    public ProductPackagingPrintDto ProductPackaging { get; set; } = new();
    public decimal Quantity { get; set; }
    public decimal ContainedQuantity { get; set; }
    public UomPrintDto Uom { get; set; } = new();
    public LotPrintDto Lot { get; set; } = new();
}
