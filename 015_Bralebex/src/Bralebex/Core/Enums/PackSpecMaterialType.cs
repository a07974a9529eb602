/*
 * Marks a PackSpec material as Main or Auxiliary; Main is zero.
 */
namespace Bralebex.Core.Enums;

public enum PackSpecMaterialType {
	Main,
	Auxiliary
}
