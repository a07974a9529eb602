/*
 * Data class holding a name, a track number, an optional grader id and reference, and consumables,
 * plus BaseDbEntity's fields.
 */
namespace Bralebex.Core.Entities;

public class EggGraderEquipment : BaseDbEntity
{
    /// <summary>
    /// Nullable, so equipment may exist without a grader.
    /// </summary>
    public Guid? EggGraderId { get; set; }

    public string Name { get; set; }

    public int EggGraderTrack { get; set; }

    public EggGrader? EggGrader { get; set; }

    public List<EggGraderEquipmentConsumable>? EggGraderEquipmentConsumables { get; set; }
}
