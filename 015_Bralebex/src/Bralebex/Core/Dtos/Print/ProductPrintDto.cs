/*
 * Holds a product for printing: reference, name, barcode, egg grade code and production system
 * name.
 */
namespace Bralebex.Core.Dtos.Print;

public class ProductPrintDto
{
    public string Reference { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Barcode { get; set; } = string.Empty;
    public string EggGradeCode { get; set; } = string.Empty;
    public string EggProductionSystemName { get; set; } = string.Empty;
}
