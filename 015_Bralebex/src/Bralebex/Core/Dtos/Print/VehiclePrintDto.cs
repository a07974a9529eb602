/*
 * Holds a vehicle for printing: model and licence plate.
 */
namespace Bralebex.Core.Dtos.Print;

public class VehiclePrintDto
{
    public string Model { get; set; } = string.Empty;
    public string LicensePlate { get; set; } = string.Empty;
}
