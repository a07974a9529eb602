namespace Bralebex.Core.Entities;

/// <summary>
/// The company that runs the packing centre (a single row). GS1Prefix is its GS1 company prefix,
/// used to build SSCC numbers.
/// </summary>
public class Company : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    public string GS1Prefix { get; set; } = string.Empty;
    public string? Gln { get; set; }
}
