namespace Bralebex.Core.Entities;

/// <summary>
/// A postal address record, linked to its country.
/// </summary>
public class Address : BaseDbEntity
{
    public Guid? CountryId { get; set; }
    public Country? Country { get; set; }
}
