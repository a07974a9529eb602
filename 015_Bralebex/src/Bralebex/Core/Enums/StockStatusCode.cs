/*
 * Stock statuses from Available (zero, the default) through Blocked.
 */
namespace Bralebex.Core.Enums;

public enum StockStatusCode {
	Available,
	InPackaging,
	QualityInspection,
	QualityHold,
	Blocked
}
