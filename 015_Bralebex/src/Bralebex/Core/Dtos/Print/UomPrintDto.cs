/*
 * Holds a unit of measure for printing: name, abbreviation and factor.
 */
namespace Bralebex.Core.Dtos.Print;

public class UomPrintDto
{
    public string Name { get; set; } = string.Empty;
    public string Abbreviation { get; set; } = string.Empty;
    public decimal Factor { get; set; }
}
