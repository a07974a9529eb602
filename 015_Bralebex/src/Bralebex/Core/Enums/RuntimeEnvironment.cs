/*
 * Development or Production environment; Development is zero, the default value.
 */
namespace Bralebex.Core.Enums;

public enum RuntimeEnvironment {
	Development,
	Production
}
