/*
 * Address belonging to a customer, classed by an address type code and carrying its own country
 * and GLN; Document refers to one through DeliveryCustomerAddressId.
 */
using Bralebex.Core.Enums;
using PolyType;

namespace Bralebex.Core.Entities;

[GenerateShape]
public partial class CustomerAddress : BaseDbEntity
{
    public Guid? CustomerId { get; set; }
    /// <summary>
    /// Non-nullable enum, so an address built without setting it takes the enum's zero value.
    /// </summary>
    public CustomerAddressTypeCode CustomerAddressTypeCode { get; set; }
    public string? Name { get; set; }
    public string? Address { get; set; }
    public string? Address2 { get; set; }
    public string? City { get; set; }
    public string? PostalCode { get; set; }
    public Guid? CountryId { get; set; }
    public string? Gln { get; set; }
    /// <summary>
    /// Navigations pair with CustomerId and CountryId above; both ids are nullable.
    /// </summary>
    public Customer? Customer { get; set; }
    public Country? Country { get; set; }
}
