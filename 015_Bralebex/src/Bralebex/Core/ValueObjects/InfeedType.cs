using Bralebex.Core.Enums;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// Closed catalogue of the ways eggs are fed into a grader, one per <see cref="InfeedTypeCode"/>.
/// </summary>
public sealed record InfeedType
{
    public static readonly InfeedType Accumulator = new(InfeedTypeCode.ACCUMULATOR, "Acumulador");
    public static readonly InfeedType Loader = new(InfeedTypeCode.LOADER, "Carregador");
    public static readonly InfeedType Manual = new(InfeedTypeCode.MANUAL, "Manual");

    private static readonly List<InfeedType> _all = [Accumulator, Loader, Manual];

    private InfeedType(InfeedTypeCode code, string name)
    {
        Code = code;
        Name = name;
    }

    public InfeedTypeCode Code { get; }

    public string Name { get; }

    public static List<InfeedType> List() => _all;

    /// <summary>
    /// Throws ArgumentException for a code that has no entry.
    /// </summary>
    public static InfeedType FromCode(InfeedTypeCode code) =>
        _all.FirstOrDefault(x => x.Code == code)
        ?? throw new ArgumentException($"Invalid code: {code}");
}
