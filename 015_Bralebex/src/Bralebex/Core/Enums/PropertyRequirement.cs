/*
 * Whether a property is disabled, optional or required; Disabled is the default.
 */
namespace Bralebex.Core.Enums;

public enum PropertyRequirement {
	Disabled,
	Optional,
	Required
}
