/*
 * Four validation health levels, explicitly numbered zero through three.
 */
namespace Bralebex.Core.Licensing;

public enum LicenseValidationHealth
{
	Healthy = 0,
	Warning = 1,
	Critical = 2,
	Unavailable = 3
}
