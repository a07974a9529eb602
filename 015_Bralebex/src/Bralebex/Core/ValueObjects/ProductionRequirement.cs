using Bralebex.Core.Entities;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// What must be produced of one product in one unit for one promised delivery day: the ordered
/// quantity, the stock that covers part of it and the rest to produce, with the demand per
/// customer.
/// </summary>
public class ProductionRequirement
{
    public required DateTime PromisedDeliveryDate { get; init; }

    public required Product Product { get; init; }

    public UOM? Uom { get; init; }

    public required decimal OrderedQuantity { get; init; }

    public required decimal QuantityInStock { get; init; }

    public required decimal QuantityToProduce { get; init; }

    public List<CustomerDemand> CustomerBreakdown { get; init; } = [];

    public List<Guid> ProductPackagingIds { get; init; } = [];

    public string ProductName => Product.Name;
}

/// <summary>
/// One customer's share of a production requirement.
/// </summary>
public class CustomerDemand
{
    public Guid? CustomerId { get; init; }

    public string CustomerName { get; init; } = string.Empty;

    public decimal Quantity { get; init; }
}
