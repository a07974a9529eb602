/*
 * Holds a supplier for printing: code, name and VAT number.
 */
namespace Bralebex.Core.Dtos.Print;

public class SupplierPrintDto
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string VatNumber { get; set; } = string.Empty;
}
