/*
 * Eleven operation types; values follow position, so reordering renumbers them.
 */
namespace Bralebex.Core.Enums;

public enum OperationTypeCode {
	Incoming,
	Outgoing,
	Internal,
	External,
	Hatchery,
	Adjustment,
	PackagingConversion,
	Production,
	ProductionIn,
	ProductionOut,
	ProductionReconciliation
}
