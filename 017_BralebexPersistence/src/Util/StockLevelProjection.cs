using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Util;

/// <summary>
/// One stock level as the database sums it: ids and amounts, with the navigations that
/// EfNoTrackingGraphLoader fills afterwards from the ids beside them.
/// </summary>
public class StockLevelProjection
{
    public Guid ProductId { get; set; }

    public Guid? ProductPackagingId { get; set; }

    public Guid LocationId { get; set; }

    public Guid? HandlingUnitId { get; set; }

    public Guid? LotId { get; set; }

    public Guid UOMId { get; set; }

    public decimal Quantity { get; set; }

    public decimal Available { get; set; }

    public DateTime? LastEnteredAt { get; set; }

    public Product? Product { get; set; }

    public ProductPackaging? ProductPackaging { get; set; }

    public Location? Location { get; set; }

    public HandlingUnit? HandlingUnit { get; set; }

    public Lot? Lot { get; set; }

    public UOM? UOM { get; set; }
}
