namespace Bralebex.Core.Dtos.Print;

/// <summary>
/// A location as printed: its name, address and, for a warehouse inside a building, the parent.
/// </summary>
public class LocationPrintDto
{
    public string Name { get; set; } = string.Empty;
    public AddressPrintDto Address { get; set; } = new();
    public LocationPrintDto? Parent { get; set; }
}
