using Bralebex.Core.Entities;
using Bralebex.Core.Enums;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// A handling unit collected from a producer (its GR collection document) that is waiting for
/// transport or on its way.
/// </summary>
public class CollectionHandlingUnit
{
    public required HandlingUnit HandlingUnit { get; init; }

    public required Product Product { get; init; }

    public required Location OriginLocation { get; set; }

    public required Location CurrentLocation { get; init; }

    public Location? DestinationLocation { get; init; }

    public required Document CollectionDocument { get; init; }

    public Document? TransportDocument { get; init; }

    public required decimal Quantity { get; init; }

    public required UOM Uom { get; init; }

    public required CollectionHandlingUnitStateCode CollectionHandlingUnitStateCode { get; init; }

    public CollectionHandlingUnitState CollectionHandlingUnitState => CollectionHandlingUnitState.FromCode(CollectionHandlingUnitStateCode);

    /// <summary>
    /// The date of the collection document.
    /// </summary>
    public DateTime CollectedAt => CollectionDocument.Date;
}
