namespace Bralebex.Core.Enums;

using Bralebex.Core.Entities;

/// <summary>Identifies the classification of an egg-producing site (internal or external).</summary>
[DatabaseAccessibleEntity]
[EntityId(0, Label = "Egg producer type code")]
public enum EggProducerTypeCode
{
	/// <summary>Site is owned and operated by the organization.</summary>
	Internal = 0,
	/// <summary>Site is operated by a third party on behalf of the organization.</summary>
	External = 1,
}
