namespace Bralebex.Core.Enums;

/// <summary>
/// Discriminates DocumentItem rows.
/// </summary>
public enum DocumentLineType {
	/// <summary>
	/// Section is 0, so an unset line type reads as Section.
	/// </summary>
	Section,
	Note,
	Item,
	Consumable,
	Component,
	EggInputComponent,
	FinishedProduct,
	ByProduct,
	Breakage,
	TransformationInput,
	TransformationOutput,
}
