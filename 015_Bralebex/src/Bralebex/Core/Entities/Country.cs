namespace Bralebex.Core.Entities;

/// <summary>
/// A country with its ISO 3166 codes.
/// </summary>
public class Country : BaseDbEntity
{
    public string? Name { get; set; }
    public string? Iso2 { get; set; }
    public string? Iso3 { get; set; }
    public string? IsoNum { get; set; }
}
