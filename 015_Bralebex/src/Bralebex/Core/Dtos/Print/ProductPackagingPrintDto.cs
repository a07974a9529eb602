/*
 * Holds a product packaging for printing: name, quantity, GTIN and alternative reference.
 */
namespace Bralebex.Core.Dtos.Print;

public class ProductPackagingPrintDto
{
    public string Name { get; set; } = string.Empty;
    public decimal Quantity { get; set; }
    public string Gtin { get; set; } = string.Empty;
    public string AltReference { get; set; } = string.Empty;
}
