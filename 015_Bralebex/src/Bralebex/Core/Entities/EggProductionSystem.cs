namespace Bralebex.Core.Entities;

/// <summary>
/// Egg production system (0 organic, 1 free range, 2 barn, 3 cages). Code is the digit that starts
/// an egg producer code.
/// </summary>
public class EggProductionSystem : BaseDbEntity
{
    public int Code { get; set; }
    public string Name { get; set; } = string.Empty;

    public List<Product>? Products { get; set; }
}
