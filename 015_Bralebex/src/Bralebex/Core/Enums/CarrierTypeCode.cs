/*
 * Marks a carrier as internal or external; Internal is the default.
 */
namespace Bralebex.Core.Enums;

public enum CarrierTypeCode {
	Internal,
	External
}
