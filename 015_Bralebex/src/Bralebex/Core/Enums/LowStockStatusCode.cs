/*
 * Stock levels ordered worst first, so OutOfStock is zero and the default.
 */
namespace Bralebex.Core.Enums;

public enum LowStockStatusCode {
	OutOfStock,
	Low,
	Normal
}
