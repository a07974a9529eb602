/*
 * Customer record with identity, tax, contact and GLN fields, a country link held both as an id
 * and as a navigation, and its addresses; [GenerateShape] on the partial class lets PolyType build
 * its shape.
 */
using PolyType;

namespace Bralebex.Core.Entities;

[GenerateShape]
public partial class Customer : BaseDbEntity
{
    public string? Code { get; set; }
    public string? VatNumber { get; set; }
    public string? Name { get; set; }
    public Guid? CountryId { get; set; }
    public string? Phone { get; set; }
    public string? Mobile { get; set; }
    public string? Email { get; set; }
    public string? CAE { get; set; }
    public string? Gln { get; set; }
    /// <summary>
    /// Starts false, so a new customer is inactive until it is set.
    /// </summary>
    public bool IsActive { get; set; } = false;
    public Country? Country { get; set; }
    /// <summary>
    /// Starts as an empty list, but the type is nullable, so an assignment can still make it null.
    /// </summary>
    public List<CustomerAddress>? CustomerAddresses { get; set; } = [];
}
