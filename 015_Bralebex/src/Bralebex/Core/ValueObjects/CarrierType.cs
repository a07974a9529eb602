using Bralebex.Core.Enums;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// Closed catalogue of carrier types, one per <see cref="CarrierTypeCode"/>.
/// </summary>
public sealed record CarrierType
{
    public static readonly CarrierType Internal = new(CarrierTypeCode.Internal, "Interno");
    public static readonly CarrierType External = new(CarrierTypeCode.External, "Externo");

    private static readonly List<CarrierType> _all = [Internal, External];

    private CarrierType(CarrierTypeCode code, string name)
    {
        Code = code;
        Name = name;
    }

    public CarrierTypeCode Code { get; }

    public string Name { get; }

    public static List<CarrierType> List() => _all;

    /// <summary>
    /// Throws ArgumentException for a code that has no entry.
    /// </summary>
    public static CarrierType FromCode(CarrierTypeCode code) =>
        _all.FirstOrDefault(x => x.Code == code)
        ?? throw new ArgumentException($"Invalid code: {code}");
}
