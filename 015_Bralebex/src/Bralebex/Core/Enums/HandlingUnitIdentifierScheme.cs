/*
 * Selects the identifier scheme for handling units; Lpn is the zero default.
 */
namespace Bralebex.Core.Enums;

public enum HandlingUnitIdentifierScheme {
	Lpn,
	Sscc
}
