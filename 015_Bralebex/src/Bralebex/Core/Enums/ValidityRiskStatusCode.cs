/*
 * Validity risk levels rising from Ok, the zero default, to Expired.
 */
namespace Bralebex.Core.Enums;

public enum ValidityRiskStatusCode {
	Ok,
	Warning,
	Critical,
	Expired
}
