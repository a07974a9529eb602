/*
 * Three operating modes with explicit numeric values zero through two.
 */
namespace Bralebex.Core.Licensing;

public enum LicenseOperatingMode
{
	Normal = 0,
	Grace = 1,
	ReadOnly = 2
}
