/*
 * Thirteen stock movement types; values follow position, so only appending keeps existing numbers.
 */
namespace Bralebex.Core.Enums;

public enum StockMovementTypeCode {
	Receipt,
	Issue,
	Transfer,
	Adjustment,
	PackagingAssignment,
	PackagingReturn,
	PackagingConsumption,
	Scrap,
	QualityHold,
	QualityRelease,
	Reclassification,
	ProductionConsumption,
	ProductionOutput
}
