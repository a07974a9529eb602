namespace Bralebex.Core.Entities;

/// <summary>
/// Links an egg grader product to one of the products it stands for.
/// </summary>
public class EggGraderProductMapping : BaseDbEntity
{
    public Guid? EggGraderId { get; set; }
    public Guid? EggGraderProductId { get; set; }
    public Guid? ProductId { get; set; }

    public EggGrader? EggGrader { get; set; }
    public EggGraderProduct? EggGraderProduct { get; set; }
    public Product? Product { get; set; }
}
