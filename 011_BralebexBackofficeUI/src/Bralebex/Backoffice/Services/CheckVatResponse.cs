namespace Bralebex.Backoffice.Services;

/// <summary>
/// A VAT number as the EU VIES service reported it, with the address split into lines.
/// </summary>
public class CheckVatResponse
{
    public string CountryCode { get; set; } = string.Empty;
    public string VatNumber { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Address { get; set; } = string.Empty;
    public string City { get; set; } = string.Empty;
    public string PostalCode { get; set; } = string.Empty;
    public bool Valid { get; set; }
}
