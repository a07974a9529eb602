namespace Bralebex.Core.Enums;

/// <summary>
/// Presentation-layer direction. Stored semantics still revolve around Origin and Destination locations.
/// </summary>
public enum StockMovementDirection {
	/// <summary>
	/// In is 0, so an unset direction reads as In.
	/// </summary>
	In,
	Out
}
