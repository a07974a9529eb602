/*
 * Distinguishes fiscal from shipping addresses; an unset value reads as Fiscal.
 */
namespace Bralebex.Core.Enums;

public enum CustomerAddressTypeCode {
	Fiscal,
	Shipping
}
