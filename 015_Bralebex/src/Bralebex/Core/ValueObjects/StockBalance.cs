namespace Bralebex.Core.ValueObjects;

/// <summary>
/// Represents stock balance quantities for a specific stock level.
/// </summary>
public partial record class StockBalance
{
    /// <summary>
    /// Gets the stock on hand quantity.
    /// </summary>
    public decimal OnHand { get; set; }

    /// <summary>
    /// Gets the incoming quantity.
    /// </summary>
    public decimal Incoming { get; set; }

    /// <summary>
    /// Gets the in-transit quantity.
    /// </summary>
    public decimal InTransit { get; set; }

    /// <summary>
    /// Gets the outgoing quantity.
    /// </summary>
    public decimal Outgoing { get; set; }

    /// <summary>
    /// Gets the forecasted quantity.
    /// </summary>
    public decimal Forecasted { get; }
}
