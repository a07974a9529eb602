using Bralebex.Core.Enums;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// How far an order has been fulfilled: the ordered, fulfilled, remaining and over-fulfilled
/// quantities and the resulting state.
/// </summary>
public class FulfillmentSummary
{
    public decimal OrderedQuantity { get; set; }

    public decimal FulfilledQuantity { get; set; }

    public decimal RemainingQuantity { get; set; }

    public decimal OverFulfilledQuantity { get; set; }

    public FulfillmentStateCode FulfillmentStateCode { get; set; }

    /// <summary>
    /// Derived on every read from FulfillmentStateCode.
    /// </summary>
    public FulfillmentState FulfillmentState => FulfillmentState.FromCode(FulfillmentStateCode);
}
