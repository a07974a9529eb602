/*
 * Quantity states None, UnderOrdered and Complete; None is the zero default.
 */
namespace Bralebex.Core.Enums;

public enum QuantityStatus {
	None,
	UnderOrdered,
	Complete
}
