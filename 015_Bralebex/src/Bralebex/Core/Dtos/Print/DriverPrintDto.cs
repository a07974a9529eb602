/*
 * Holds the name of a driver for printing.
 */
namespace Bralebex.Core.Dtos.Print;

public class DriverPrintDto
{
    public string Name { get; set; } = string.Empty;
}
