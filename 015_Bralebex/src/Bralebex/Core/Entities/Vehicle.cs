namespace Bralebex.Core.Entities;

/// <summary>
/// A vehicle used for transport, identified by its licence plate.
/// </summary>
public class Vehicle : BaseDbEntity
{
    public string LicensePlate { get; set; } = string.Empty;
    public string Model { get; set; } = string.Empty;
    public DateTime? RegistrationDate { get; set; }
    public DateTime? ModelYear { get; set; }
    public string? Color { get; set; }
    public int NumberOfSeats { get; set; }
    public int NumberOfDoors { get; set; }
    public bool IsActive { get; set; } = true;
}
