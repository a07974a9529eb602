/*
 * Defines stock value records: a four-part balance, a stock level holding loaded product,
 * location, lot, handling unit and unit entities, an id-only reference to such a level, and a
 * movement row. StockLevelReference.FromStockLevel flattens a StockLevel into ids, so the product,
 * location and unit it reads must already carry ids. StockMovement keeps each foreign-key id
 * beside an optional navigation object, and nothing here keeps the two in step.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using PolyType;
using System.CodeDom.Compiler;
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Bralebex.Core.ValueObjects;

public partial record StockBalance
{
    /// <summary>
    /// The four quantities are independent settable values; no total or net figure is derived from
    /// them here.
    /// </summary>
    public decimal OnHand { get; set; }

    public decimal Incoming { get; set; }

    public decimal InTransit { get; set; }

    public decimal Outgoing { get; set; }
}

public partial record StockLevel
{
    public required Product Product { get; set; }

    /// <summary>
    /// Marked required yet nullable, so every object initializer must set it, but setting it to
    /// null is allowed; the same holds for HandlingUnit, Lot and LastEnteredAt.
    /// </summary>
    public required ProductPackaging? ProductPackaging { get; set; }

    public required Location Location { get; set; }

    public required HandlingUnit? HandlingUnit { get; set; }

    public required Lot? Lot { get; set; }

    public required UOM UOM { get; set; }

    public required decimal Quantity { get; set; }

    public required decimal Available { get; set; }

    public required DateTime? LastEnteredAt { get; set; }

    /// <summary>
    /// Falls back to an empty string when Product or its name is null, although Product is
    /// required.
    /// </summary>
    public string ProductName => Product?.Name ?? string.Empty;

    /// <summary>
    /// Product, lot or handling unit and location, joined for display.
    /// </summary>
    public string Name => string.Join(" - ", new[]
    {
        Product?.Name,
        Lot?.Code,
        HandlingUnit?.HandlingUnitIdentifier,
        Location?.Name,
    }.Where(part => !string.IsNullOrWhiteSpace(part)));
}

public partial record StockLevelReference
{
    /// <summary>
    /// FromStockLevel reads .Value on the entities' nullable ids, so a product, location or unit
    /// without an Id, or a product without a UOMId, throws InvalidOperationException.
    /// </summary>
    public required Guid ProductId { get; set; }

    public required Guid? ProductPackagingId { get; set; }

    public required Guid LocationId { get; set; }

    public required Guid? HandlingUnitId { get; set; }

    public required Guid? LotId { get; set; }

    public required Guid UOMId { get; set; }

    /// <summary>
    /// Equal to UOMId only when the level is counted in the product's own unit.
    /// </summary>
    public required Guid BaseUOMId { get; set; }

    /// <summary>
    /// The ids of a stock level's product, packaging, location, handling unit, lot and unit; the
    /// base unit is the product's own unit.
    /// </summary>
    public static StockLevelReference FromStockLevel(StockLevel stockLevel) => new()
    {
        ProductId = stockLevel.Product.Id!.Value,
        ProductPackagingId = stockLevel.ProductPackaging?.Id,
        LocationId = stockLevel.Location.Id!.Value,
        HandlingUnitId = stockLevel.HandlingUnit?.Id,
        LotId = stockLevel.Lot?.Id,
        UOMId = stockLevel.UOM.Id!.Value,
        BaseUOMId = stockLevel.Product.UOMId!.Value,
    };
}

public record StockMovement
{
    public Guid MovementId { get; set; }

    public Guid DocumentId { get; set; }

    public Guid ProductId { get; set; }

    public Guid? ProductPackagingId { get; set; }

    public Guid LocationId { get; set; }

    public Guid? CounterpartLocationId { get; set; }

    public Guid UOMId { get; set; }

    public Guid? HandlingUnitId { get; set; }

    public Guid? LotId { get; set; }

    public Guid? OutputLotId { get; set; }

    public Guid? ProductionBatchId { get; set; }

    public DateTime Date { get; set; }

    /// <summary>
    /// Signed: positive into Location, negative out of it.
    /// </summary>
    public decimal Quantity { get; set; }

    public StockStatusCode Status { get; set; }

    public StockMovementDirection Direction { get; set; }

    /// <summary>
    /// Running totals up to and including this movement, filled in by whoever reads the history.
    /// </summary>
    public decimal Total { get; set; }

    /// <summary>
    /// Like Total, a plain auto-property that stays zero until something assigns it.
    /// </summary>
    public decimal Available { get; set; }

    public Document? Document { get; set; }

    public Product? Product { get; set; }

    public ProductPackaging? ProductPackaging { get; set; }

    public Location? Location { get; set; }

    public Location? CounterpartLocation { get; set; }

    public UOM? UOM { get; set; }

    public HandlingUnit? HandlingUnit { get; set; }

    public Lot? Lot { get; set; }

    public Lot? OutputLot { get; set; }

    public ProductionBatch? ProductionBatch { get; set; }
}
