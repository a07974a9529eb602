using Bralebex.Core.Enums;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// Closed catalogue of order fulfilment states, one per <see cref="FulfillmentStateCode"/>, with
/// the colours they are shown in.
/// </summary>
public sealed record FulfillmentState
{
    public static readonly FulfillmentState NotShipped = new(FulfillmentStateCode.NotShipped, "Por expedir", "#FDECEC", "#B42318", "#E54848");
    public static readonly FulfillmentState Partial = new(FulfillmentStateCode.Partial, "Parcial", "#FFF5DA", "#8A5A00", "#F59E0B");
    public static readonly FulfillmentState Complete = new(FulfillmentStateCode.Complete, "Completa", "#E7F6EC", "#1E7B3A", "#34A853");

    private static readonly List<FulfillmentState> _all = [NotShipped, Partial, Complete];

    private FulfillmentState(FulfillmentStateCode code, string name, string background, string foreground, string border)
    {
        Code = code;
        Name = name;
        Background = background;
        Foreground = foreground;
        Border = border;
    }

    public FulfillmentStateCode Code { get; }

    public string Name { get; }

    public string Background { get; }

    public string Foreground { get; }

    public string Border { get; }

    public static List<FulfillmentState> List() => _all;

    /// <summary>
    /// Throws ArgumentException for a code that has no entry.
    /// </summary>
    public static FulfillmentState FromCode(FulfillmentStateCode code) =>
        _all.FirstOrDefault(x => x.Code == code)
        ?? throw new ArgumentException($"Invalid code: {code}");
}
