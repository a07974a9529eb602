/*
 * Describes an egg size by a weight range and a code, name and description.
 */
namespace Bralebex.Core.Entities;

public class EggSize : BaseDbEntity
{
    public decimal MinWeight { get; set; }
    public decimal? MaxWeight { get; set; }
    /// <summary>
    /// Computed on each read. Code "L" and Name "Large" give "L - Large"; empty parts still leave
    /// the " - " separator.
    /// </summary>
    public string Label => $"{Code} - {Name}";
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
}
