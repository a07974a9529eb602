/*
 * A printed document line whose product, unit of measure and handling units start as empty objects
 * and an empty list.
 */
namespace Bralebex.Core.Dtos.Print;

public class DocumentLinePrintDto
{
    public string Description { get; set; } = string.Empty;
    public ProductPrintDto Product { get; set; } = new();
    public UomPrintDto Uom { get; set; } = new();
    public decimal Quantity { get; set; }
    public List<HandlingUnitPrintDto> HandlingUnits { get; set; } = [];
}
