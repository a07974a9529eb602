/*
 * Marks a Uom as Global or Product; Global is the zero default.
 */
namespace Bralebex.Core.Enums;

public enum UomType {
	Global,
	Product
}
