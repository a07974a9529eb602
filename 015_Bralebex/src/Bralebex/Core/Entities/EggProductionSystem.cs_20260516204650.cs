namespace Bralebex.Core.Entities;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Bralebex.Core.Enums;

/// <summary>
/// Represents a named production system within an internal egg-producer site (e.g. a cage block, a
/// free-range section). Carries the base percentage of Large (Grade A) production for the house.
/// Only used when the owning site's <see cref="EggProducerType"/> is <see cref="EggProducerTypeCode.Internal"/>.
/// </summary>
[DatabaseAccessibleEntity]
[EntityId(0, Label = "Egg production system")]
public partial class EggProductionSystem : BaseEntity<EggProductionSystem>
{
    /// <summary>
    /// Gets the unique identifier for the house.
    /// </summary>
    [EntityId(1, Label = "House ID")]
    [DbKey(1, "SerialId")]
    [Description("Unique house identifier (auto-generated UUIDv7:Serial).")]
    public override Guid Id { get; }

    /// <summary>
    /// Gets or sets the human-readable name of the house (e.g. "Nave de gaiolas A", "Free-range 2").
    /// </summary>
    [EntityId(2, Label = "House name")]
    [Unique(2)]
    [Description("The human-readable name of the egg production system (e.g. 'Nave de gaiolas A', 'Free-range 2').")]
    [MaxLength(150)]
    [DbColumn(2, "varchar(150)")]
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the base percentage of Large (Grade A) production for this house, expressed as 0–100.
    /// Defines the minimum Large% for free-range farms (≈60%) or cage farms (≈40%).
    /// Only applicable when the owning site's <see cref="EggProducerType"/> is <see cref="EggProducerTypeCode.Internal"/>.
    /// </summary>
    [EntityId(3, Label = "Base large percentage")]
    [Description("Base percentage of Large (Grade A) production for this house (0-100). 60 = free-range default, 40 = cage-farm default.")]
    [Range(0, 100)]
    [DbColumn(3, "decimal(5,2)")]
    public decimal BaseLargePercentage { get; set; }
}
