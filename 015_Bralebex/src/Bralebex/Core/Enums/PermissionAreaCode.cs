/*
 * Thirteen permission areas; values follow position, starting with Access at zero.
 */
namespace Bralebex.Core.Enums;

public enum PermissionAreaCode {
	Access,
	Security,
	System,
	Configuration,
	Collection,
	Sales,
	Purchasing,
	Stocks,
	Production,
	Shipping,
	Traceability,
	Reports,
	Integrations
}
