/*
 * Holds one customer's total outstanding quantity of a product, in a given unit, for a promised
 * delivery date; every value is fixed at initialization.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.ValueObjects;

public class OutstandingOrderDemandEntry
{
    public required DateTime PromisedDeliveryDate { get; init; }
    public required Customer Customer { get; init; }
    public required Product Product { get; init; }
    public required UOM Uom { get; init; }
    public required decimal TotalQuantity { get; init; }
}
