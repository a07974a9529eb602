namespace Bralebex.Core.ValueObjects;

using Bralebex.Core.Entities;
using Bralebex.Core.Enums;

/// <summary>
/// Represents the source/type of egg production for a farm site.
/// </summary>
/// <param name="Code">The classification code (Internal or External).</param>
/// <param name="Name">The human-readable type name (e.g. "Interna", "Externa").</param>
/// <param name="CanBeUsedInPackSpec">Indicates whether this type may be referenced in pack specifications.</param>
[DatabaseAccessibleEntity]
[EntityId(0, Label = "Egg producer type")]
public sealed partial record EggProducerType(
	[EntityId(1, Label = "Code")]
	[Column(2, "char(8)")]
	EggProducerTypeCode Code,
	[EntityId(2, Label = "Name")]
	[Column(3, "varchar(10)")]
	string Name,
	[EntityId(3, Label = "Can be used in pack spec")]
	[Column(4, "bool")]
	bool CanBeUsedInPackSpec);
