namespace Bralebex.Core.Dtos.Print;

/// <summary>
/// A postal address as printed on documents and labels.
/// </summary>
public class AddressPrintDto
{
    public string Street { get; set; } = string.Empty;
    public string City { get; set; } = string.Empty;
    public string PostalCode { get; set; } = string.Empty;
    public string CountryName { get; set; } = string.Empty;
}
