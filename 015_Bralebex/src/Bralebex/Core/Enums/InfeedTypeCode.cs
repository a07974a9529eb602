namespace Bralebex.Core.Enums;

/// <summary>
/// Accumulator is 0, so an unset infeed type reads as Accumulator.
/// </summary>
public enum InfeedTypeCode {
	Accumulator,
	Loader,
	Manual
}
