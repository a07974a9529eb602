/*
 * Four ways of treating null values when matching; Ignore is zero.
 */
namespace Bralebex.Core.Enums;

public enum NullMatchMode {
	Ignore,
	Exclude,
	Include,
	Only
}
