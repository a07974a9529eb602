using Bralebex.Core.Entities;
using Bralebex.Core.Enums;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// The stock of a product at a location held against the minimum stock set for that pair.
/// </summary>
public class ProductLocationLowStockBalance
{
    public required Product Product { get; init; }

    public required Location Location { get; init; }

    public UOM? UOM { get; init; }

    public required decimal Quantity { get; init; }

    public required decimal MinimumStock { get; init; }

    /// <summary>
    /// Out of stock at zero or less, low below the minimum, normal otherwise.
    /// </summary>
    public LowStockStatusCode StatusCode =>
        Quantity <= 0 ? LowStockStatusCode.OutOfStock
        : Quantity < MinimumStock ? LowStockStatusCode.Low
        : LowStockStatusCode.Normal;

    public LowStockStatus Status => LowStockStatus.FromCode(StatusCode);
}
