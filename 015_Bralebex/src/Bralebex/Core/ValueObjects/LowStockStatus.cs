using Bralebex.Core.Enums;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// Closed catalogue of stock levels against a minimum, one per <see cref="LowStockStatusCode"/>.
/// </summary>
public sealed record LowStockStatus
{
    public static readonly LowStockStatus OutOfStock = new(LowStockStatusCode.OutOfStock, "Sem stock");
    public static readonly LowStockStatus Low = new(LowStockStatusCode.Low, "Stock baixo");
    public static readonly LowStockStatus Normal = new(LowStockStatusCode.Normal, "Normal");

    private static readonly List<LowStockStatus> _all = [OutOfStock, Low, Normal];

    private LowStockStatus(LowStockStatusCode code, string name)
    {
        Code = code;
        Name = name;
    }

    public LowStockStatusCode Code { get; }

    public string Name { get; }

    public static List<LowStockStatus> List() => _all;

    /// <summary>
    /// Throws ArgumentException for a code that has no entry.
    /// </summary>
    public static LowStockStatus FromCode(LowStockStatusCode code) =>
        _all.FirstOrDefault(x => x.Code == code)
        ?? throw new ArgumentException($"Invalid code: {code}");
}
