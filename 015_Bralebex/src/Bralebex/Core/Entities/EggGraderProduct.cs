namespace Bralebex.Core.Entities;

/// <summary>
/// A product as the egg grader names it; its mappings say which products it stands for.
/// </summary>
public class EggGraderProduct : BaseDbEntity
{
    public Guid? EggGraderId { get; set; }
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;

    public EggGrader? EggGrader { get; set; }
    public List<EggGraderProductMapping>? EggGraderProductMappings { get; set; }
}
