namespace Bralebex.Core.Entities;

/// <summary>
/// Maps the string an egg grader uses for a production system to the production system.
/// </summary>
public class EggGraderProductionSystemMapping : BaseDbEntity
{
    public Guid? EggGraderId { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public string EggGraderStringId { get; set; } = string.Empty;

    public EggGrader? EggGrader { get; set; }
    public EggProductionSystem? EggProductionSystem { get; set; }
}
