namespace Bralebex.Core.Entities;

/// <summary>
/// Make or model family of an egg grader (for example "sanovo").
/// </summary>
public class EggGraderType : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
}
