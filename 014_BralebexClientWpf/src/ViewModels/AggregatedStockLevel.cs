using Bralebex.Core.Entities;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// The stock of one product summed over a location, lot and packaging, with the number of
/// handling units it lies on.
/// </summary>
public class AggregatedStockLevel
{
    public required Product Product { get; init; }
    public required Location Location { get; init; }
    public required Lot? Lot { get; init; }
    public required ProductPackaging? ProductPackaging { get; init; }
    public required UOM UOM { get; init; }
    public required decimal Quantity { get; init; }
    public required decimal Available { get; init; }
    public required int HandlingUnitCount { get; init; }
}
