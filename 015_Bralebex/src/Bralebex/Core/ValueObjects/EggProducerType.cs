namespace Bralebex.Core.ValueObjects;

using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using System.ComponentModel.DataAnnotations.Schema;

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
	[property: Column(Order = 2, TypeName = "char(8)")]
	EggProducerTypeCode Code,
	[EntityId(2, Label = "Name")]
	[property: Column(Order = 3, TypeName = "varchar(10)")]
	string Name,
	[EntityId(3, Label = "Can be used in pack spec")]
	[property: Column(Order = 4, TypeName = "bool")]
	bool CanBeUsedInPackSpec);

public sealed partial record EggProducerType
{
	public static readonly EggProducerType Internal = new(EggProducerTypeCode.Internal, "Interna", true);
	public static readonly EggProducerType External = new(EggProducerTypeCode.External, "Externa", true);

	private static readonly List<EggProducerType> _all = [Internal, External];

	public static List<EggProducerType> List() => _all;

	/// <summary>
	/// Throws ArgumentException for a code that has no entry.
	/// </summary>
	public static EggProducerType FromCode(EggProducerTypeCode code) =>
		_all.FirstOrDefault(x => x.Code == code)
		?? throw new ArgumentException($"Invalid code: {code}");
}
