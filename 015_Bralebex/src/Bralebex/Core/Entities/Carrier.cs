using System.ComponentModel.DataAnnotations.Schema;
using Bralebex.Core.Enums;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Entities;

/// <summary>
/// A transport company. CountryId is the country of its VAT number; AddressCountryId is the
/// country of its address.
/// </summary>
public class Carrier : BaseDbEntity
{
    public string? Code { get; set; }
    public Guid? CountryId { get; set; }
    public string? VatNumber { get; set; }
    public string? Name { get; set; }
    public CarrierTypeCode CarrierTypeCode { get; set; }
    public string? Address { get; set; }
    public string? Address2 { get; set; }
    public string? City { get; set; }
    public string? PostalCode { get; set; }
    public Guid? AddressCountryId { get; set; }
    public string? Phone { get; set; }
    public string? Email { get; set; }
    public string? Gln { get; set; }
    public bool IsActive { get; set; } = true;
    public Country? Country { get; set; }
    public Country? AddressCountry { get; set; }

    /// <summary>
    /// Built from CarrierTypeCode on each read; only the code is stored.
    /// </summary>
    [NotMapped]
    public CarrierType CarrierType => CarrierType.FromCode(CarrierTypeCode);
}
