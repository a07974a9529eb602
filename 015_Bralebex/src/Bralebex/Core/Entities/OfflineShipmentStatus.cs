/*
 * Defines the three offline shipment statuses as fixed instances, each pairing a stored code with
 * a display text and a hex colour. FromCode maps a stored code back to its instance.
 */
using Bralebex.Core.Enums;

namespace Bralebex.Core.Entities;

/// <summary>
/// Status of an offline shipment, with the text and colour it is shown with.
/// </summary>
public sealed record OfflineShipmentStatus
{
    public static readonly OfflineShipmentStatus Open = new(OfflineShipmentStatusCode.Open, "Aberta", "#28A745");
    public static readonly OfflineShipmentStatus Finished = new(OfflineShipmentStatusCode.Finished, "Finalizada", "#4CAF50");
    public static readonly OfflineShipmentStatus Canceled = new(OfflineShipmentStatusCode.Canceled, "Cancelada", "#FF6B6B");

    /// <summary>
    /// Static fields initialise in textual order, so this list must stay below the three instances;
    /// placed above them, it would hold nulls.
    /// </summary>
    private static readonly List<OfflineShipmentStatus> _all = [Open, Finished, Canceled];

    /// <summary>
    /// The constructor is private, so these three instances are the only ones.
    /// </summary>
    private OfflineShipmentStatus(OfflineShipmentStatusCode code, string description, string color)
    {
        Code = code;
        Description = description;
        Color = color;
    }

    public OfflineShipmentStatusCode Code { get; }

    public string Description { get; }

    public string Color { get; }

    public static List<OfflineShipmentStatus> List() => _all;

    /// <summary>
    /// Throws ArgumentException for any code with no instance in _all.
    /// </summary>
    public static OfflineShipmentStatus FromCode(OfflineShipmentStatusCode code) =>
        _all.FirstOrDefault(x => x.Code == code)
        ?? throw new ArgumentException($"Invalid code: {code}");
}
