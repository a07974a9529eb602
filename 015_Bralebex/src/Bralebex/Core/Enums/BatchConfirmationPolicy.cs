/*
 * Lists batch confirmation options; None is zero, and so the default.
 */
namespace Bralebex.Core.Enums;

public enum BatchConfirmationPolicy {
	None,
	MainTerminal,
	SeparateTerminal
}
