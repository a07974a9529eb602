namespace Bralebex.Core.Enums;

/// <summary>
/// ACCUMULATOR is 0, so an unset infeed type reads as ACCUMULATOR.
/// </summary>
public enum InfeedTypeCode {
	ACCUMULATOR,
	LOADER,
	MANUAL
}
