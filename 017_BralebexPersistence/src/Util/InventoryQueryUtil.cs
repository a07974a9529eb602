/*
 * Turns document line allocations into signed stock movement rows and sums them into stock levels
 * and totals, all as IQueryable, so nothing runs until the caller enumerates and the database does
 * the grouping. BuildMovementQuery concatenates three projections of the same allocations (out of
 * the origin, into the destination, into transit) and then passes them through ApplyFilter. The
 * four stock queries each group that one filtered movement query by different keys, so any filter
 * criterion affects every total alike. Quantities are converted into the product's own unit from
 * the allocation's main unit.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Persistence.EFCore.DbContexts;

namespace Bralebex.Persistence.Util;

/// <summary>
/// One stock movement read from a document line allocation, in the product's own unit.
/// </summary>
public class StockMovementRow
{
    /// <summary>
    /// The allocation's Id; one allocation can appear in more than one row, so this is not unique
    /// among rows.
    /// </summary>
    public Guid MovementId { get; set; }

    public Guid DocumentId { get; set; }

    public Guid ProductId { get; set; }

    /// <summary>
    /// Null when the allocation has no packaging.
    /// </summary>
    public Guid? ProductPackagingId { get; set; }

    /// <summary>
    /// Where the quantity is counted: the origin on out rows, the destination on in rows and
    /// Location.InTransitId on transit rows.
    /// </summary>
    public Guid LocationId { get; set; }

    /// <summary>
    /// The other end of the move: the destination on out rows, the origin on in and transit rows;
    /// either may be null.
    /// </summary>
    public Guid? CounterpartLocationId { get; set; }

    /// <summary>
    /// The origin handling unit on out and transit rows, the destination handling unit on in rows.
    /// </summary>
    public Guid? HandlingUnitId { get; set; }

    public Guid? LotId { get; set; }

    public Guid? OutputLotId { get; set; }

    public Guid? ProductionBatchId { get; set; }

    /// <summary>
    /// The product's own unit, in which ProductUOMQuantity is expressed.
    /// </summary>
    public Guid ProductUOMId { get; set; }

    /// <summary>
    /// The document date, which ApplyFilter compares with EndDate.
    /// </summary>
    public DateTime Date { get; set; }

    /// <summary>
    /// When the document was created; orders the documents of one date.
    /// </summary>
    public DateTime DocumentCreatedAt { get; set; }

    /// <summary>
    /// Signed: positive into the location, negative out of it.
    /// </summary>
    public decimal ProductUOMQuantity { get; set; }

    /// <summary>
    /// Every row built by BuildMovementQuery carries Available.
    /// </summary>
    public StockStatusCode StockStatusCode { get; set; }

    /// <summary>
    /// Transit rows are In at the in-transit location; only origin rows are Out.
    /// </summary>
    public StockMovementDirection Direction { get; set; }
}

/// <summary>
/// Signed total of one product over all rows left after the filter.
/// </summary>
public class ProductStockTotal
{
    public Guid ProductId { get; set; }

    public decimal TotalStock { get; set; }
}

/// <summary>
/// Rows with no packaging share one group with a null ProductPackagingId.
/// </summary>
public class ProductPackagingStockTotal
{
    public Guid ProductId { get; set; }

    public Guid? ProductPackagingId { get; set; }

    public decimal TotalStock { get; set; }
}

/// <summary>
/// Stock is not stored; it is read from the allocations of documents whose current status moves
/// stock for their type (DocumentTypeDocumentStatusMapping). A status that moves stock out takes
/// the quantity from the allocation's origin location; one that moves stock in puts it into the
/// destination location. A document type that uses the in-transit location holds the quantity
/// there while its status moves stock out but not yet in.
/// </summary>
public static class InventoryQueryUtil
{
    /// <summary>
    /// Every movement that the filter selects, up to its EndDate. StartDate is left to the caller,
    /// since balances need the movements before it.
    /// </summary>
    public static IQueryable<StockMovementRow> BuildMovementQuery(AppDbContext dbContext, InventoryFilter? filter)
    {
        // A null filter acts as a new InventoryFilter, so ApplyFilter always has one to read.
        filter ??= new InventoryFilter();

        // Allocations usable as movements: a document that is not deleted and has a status and
        // type, and a product with a unit; the non-null assertions in the projections below rest
        // on these checks.
        var allocations = dbContext.DocumentLineAllocations
            .Where(a => a.Document != null && !a.Document.IsDeleted && a.DocumentId != null
                && a.ProductId != null && a.Product != null && a.Product.UOMId != null
                && a.Document.DocumentStatusId != null && a.Document.DocumentType != null);

        // Out rows need an origin and a mapping of the document's current status that moves stock
        // out, and the quantity is negated. Example: 3 in a main unit of Factor 12 for a product
        // whose unit has Factor 4 gives -(3 * 12 / 4) = -9.
        var outOfOrigin = allocations
            .Where(a => a.OriginLocationId != null)
            .Where(a => a.Document!.DocumentType!.DocumentTypeDocumentStatusMappings!
                .Any(m => m.DocumentStatusId == a.Document.DocumentStatusId && m.MovesStockOut))
            .Select(a => new StockMovementRow
            {
                MovementId = a.Id!.Value,
                DocumentId = a.DocumentId!.Value,
                ProductId = a.ProductId!.Value,
                ProductPackagingId = a.ProductPackagingId,
                LocationId = a.OriginLocationId!.Value,
                CounterpartLocationId = a.DestinationLocationId,
                HandlingUnitId = a.OriginHandlingUnitId,
                LotId = a.LotId,
                OutputLotId = a.OutputLotId,
                ProductionBatchId = a.ProductionBatchId,
                ProductUOMId = a.Product!.UOMId!.Value,
                Date = a.Document!.Date,
                DocumentCreatedAt = a.Document.CreatedAt,
                ProductUOMQuantity = -(a.MainUOMQuantity * a.MainUOM!.Factor / a.Product.UOM!.Factor),
                StockStatusCode = StockStatusCode.Available,
                Direction = StockMovementDirection.Out
            });

        // In rows mirror out rows at the destination with a positive quantity; when the status
        // moves stock both out and in, the allocation yields both, so the product leaves the
        // origin and reaches the destination at once.
        var intoDestination = allocations
            .Where(a => a.DestinationLocationId != null)
            .Where(a => a.Document!.DocumentType!.DocumentTypeDocumentStatusMappings!
                .Any(m => m.DocumentStatusId == a.Document.DocumentStatusId && m.MovesStockIn))
            .Select(a => new StockMovementRow
            {
                MovementId = a.Id!.Value,
                DocumentId = a.DocumentId!.Value,
                ProductId = a.ProductId!.Value,
                ProductPackagingId = a.ProductPackagingId,
                LocationId = a.DestinationLocationId!.Value,
                CounterpartLocationId = a.OriginLocationId,
                HandlingUnitId = a.DestinationHandlingUnitId,
                LotId = a.LotId,
                OutputLotId = a.OutputLotId,
                ProductionBatchId = a.ProductionBatchId,
                ProductUOMId = a.Product!.UOMId!.Value,
                Date = a.Document!.Date,
                DocumentCreatedAt = a.Document.CreatedAt,
                ProductUOMQuantity = a.MainUOMQuantity * a.MainUOM!.Factor / a.Product.UOM!.Factor,
                StockStatusCode = StockStatusCode.Available,
                Direction = StockMovementDirection.In
            });

        // Transit rows check neither origin nor destination; they put the positive quantity at
        // Location.InTransitId only while a mapping of the current status moves stock out without
        // moving it in, balancing the out row at the origin.
        var intoTransit = allocations
            .Where(a => a.Document!.DocumentType!.UsesInTransitLocation)
            .Where(a => a.Document!.DocumentType!.DocumentTypeDocumentStatusMappings!
                .Any(m => m.DocumentStatusId == a.Document.DocumentStatusId && m.MovesStockOut && !m.MovesStockIn))
            .Select(a => new StockMovementRow
            {
                MovementId = a.Id!.Value,
                DocumentId = a.DocumentId!.Value,
                ProductId = a.ProductId!.Value,
                ProductPackagingId = a.ProductPackagingId,
                LocationId = Location.InTransitId,
                CounterpartLocationId = a.OriginLocationId,
                HandlingUnitId = a.OriginHandlingUnitId,
                LotId = a.LotId,
                OutputLotId = a.OutputLotId,
                ProductionBatchId = a.ProductionBatchId,
                ProductUOMId = a.Product!.UOMId!.Value,
                Date = a.Document!.Date,
                DocumentCreatedAt = a.Document.CreatedAt,
                ProductUOMQuantity = a.MainUOMQuantity * a.MainUOM!.Factor / a.Product.UOM!.Factor,
                StockStatusCode = StockStatusCode.Available,
                Direction = StockMovementDirection.In
            });

        // Concat keeps every row, so one allocation may count in several; filtering after the
        // union lets each criterion act on all three kinds of row alike.
        var movements = outOfOrigin.Concat(intoDestination).Concat(intoTransit);

        return ApplyFilter(dbContext, movements, filter);
    }

    /// <summary>
    /// Stock per product, packaging, location, handling unit, lot and unit. Available counts only
    /// movements whose status is Available; LastEnteredAt is the date of the last movement in.
    /// </summary>
    public static IQueryable<StockLevelProjection> CurrentStockLevelsQuery(AppDbContext dbContext, InventoryFilter? filter)
    {
        // Lots, handling units and packagings stay in separate groups, so one product at one
        // location can give several rows. Available equals Quantity here since every built row is
        // Available, and LastEnteredAt is null for a group with only out rows.
        return BuildMovementQuery(dbContext, filter)
            .GroupBy(m => new { m.ProductId, m.ProductPackagingId, m.LocationId, m.HandlingUnitId, m.LotId, m.ProductUOMId })
            .Select(g => new StockLevelProjection
            {
                ProductId = g.Key.ProductId,
                ProductPackagingId = g.Key.ProductPackagingId,
                LocationId = g.Key.LocationId,
                HandlingUnitId = g.Key.HandlingUnitId,
                LotId = g.Key.LotId,
                UOMId = g.Key.ProductUOMId,
                Quantity = g.Sum(m => m.ProductUOMQuantity),
                Available = g.Sum(m => m.StockStatusCode == StockStatusCode.Available ? m.ProductUOMQuantity : 0m),
                LastEnteredAt = g.Max(m => m.Direction == StockMovementDirection.In ? (DateTime?)m.Date : null)
            });
    }

    public static IQueryable<ProductPackagingStockTotal> CurrentStockByProductAndPackagingQuery(AppDbContext dbContext, InventoryFilter? filter)
    {
        // Totals span every location left after the filter, so a transfer between two included
        // locations adds nothing to the total.
        return BuildMovementQuery(dbContext, filter)
            .GroupBy(m => new { m.ProductId, m.ProductPackagingId })
            .Select(g => new ProductPackagingStockTotal
            {
                ProductId = g.Key.ProductId,
                ProductPackagingId = g.Key.ProductPackagingId,
                TotalStock = g.Sum(m => m.ProductUOMQuantity)
            });
    }

    public static IQueryable<ProductStockTotal> CurrentStockTotalsByProductQuery(AppDbContext dbContext, InventoryFilter? filter)
    {
        // Like the packaging totals, but every packaging of a product falls into one group.
        return BuildMovementQuery(dbContext, filter)
            .GroupBy(m => m.ProductId)
            .Select(g => new ProductStockTotal
            {
                ProductId = g.Key,
                TotalStock = g.Sum(m => m.ProductUOMQuantity)
            });
    }

    /// <summary>
    /// Stock per product with the default filter (no virtual or in-transit locations).
    /// </summary>
    public static IQueryable<ProductStockTotal> CurrentStockByProductQuery(AppDbContext dbContext)
    {
        // Null here means the defaults of a new InventoryFilter.
        return CurrentStockTotalsByProductQuery(dbContext, null);
    }

    /// <summary>
    /// Each criterion that is set adds one Where, so criteria combine with AND; null criteria and
    /// blank strings are skipped. A non-null but empty id list matches no row, while an empty
    /// exclusion list removes none.
    /// </summary>
    private static IQueryable<StockMovementRow> ApplyFilter(AppDbContext dbContext, IQueryable<StockMovementRow> movements, InventoryFilter filter)
    {
        // Inclusive: a movement dated exactly EndDate is kept.
        if (filter.EndDate != null)
            movements = movements.Where(m => m.Date <= filter.EndDate.Value);

        if (filter.DocumentId != null)
            movements = movements.Where(m => m.DocumentId == filter.DocumentId.Value);

        if (filter.ProductIds != null)
            movements = movements.Where(m => filter.ProductIds.Contains(m.ProductId));

        // Matched against ProductId, so it removes products, not locations.
        if (filter.ExcludedIds != null)
            movements = movements.Where(m => !filter.ExcludedIds.Contains(m.ProductId));

        // Once set, rows without a packaging are dropped.
        if (filter.ProductPackagingIds != null)
            movements = movements.Where(m => m.ProductPackagingId != null && filter.ProductPackagingIds.Contains(m.ProductPackagingId.Value));

        if (filter.LocationIds != null)
            movements = movements.Where(m => filter.LocationIds.Contains(m.LocationId));

        if (filter.ExcludedLocationIds != null)
            movements = movements.Where(m => !filter.ExcludedLocationIds.Contains(m.LocationId));

        // A building holds the stock of its own location and of the locations directly under it.
        if (filter.BuildingId != null)
            movements = movements.Where(m => m.LocationId == filter.BuildingId.Value
                || dbContext.Locations.Any(l => l.Id == m.LocationId && l.ParentId == filter.BuildingId));

        // Once set, rows without a handling unit are dropped.
        if (filter.HandlingUnitIds != null)
            movements = movements.Where(m => m.HandlingUnitId != null && filter.HandlingUnitIds.Contains(m.HandlingUnitId.Value));

        // True keeps only rows with a handling unit, false only those without.
        if (filter.HasHandlingUnit != null)
            movements = movements.Where(m => (m.HandlingUnitId != null) == filter.HasHandlingUnit.Value);

        if (filter.ProductionBatchIds != null)
            movements = movements.Where(m => m.ProductionBatchId != null && filter.ProductionBatchIds.Contains(m.ProductionBatchId.Value));

        // An exact match; a row with no lot never passes.
        if (filter.LotId != null)
            movements = movements.Where(m => m.LotId == filter.LotId);

        if (filter.OutputLotId != null)
            movements = movements.Where(m => m.OutputLotId == filter.OutputLotId);

        // The lot-based criteria look up the row's lot by LotId, so a row with no lot is dropped;
        // LotCode matches exactly, LotCodeSearch as a substring.
        if (!string.IsNullOrWhiteSpace(filter.LotCode))
            movements = movements.Where(m => dbContext.Lots.Any(l => l.Id == m.LotId && l.Code == filter.LotCode));

        if (!string.IsNullOrWhiteSpace(filter.LotCodeSearch))
            movements = movements.Where(m => dbContext.Lots.Any(l => l.Id == m.LotId && l.Code.Contains(filter.LotCodeSearch)));

        if (!string.IsNullOrWhiteSpace(filter.EggProducerCode))
            movements = movements.Where(m => dbContext.Lots.Any(l => l.Id == m.LotId && l.EggProducerCode == filter.EggProducerCode));

        // Keeps lots laid on or after MinLayingDate.
        if (filter.MinLayingDate != null)
            movements = movements.Where(m => dbContext.Lots.Any(l => l.Id == m.LotId && l.LayDate >= filter.MinLayingDate));

        // Product-based criteria read the product row; a product with no type never matches this
        // list.
        if (filter.ProductTypeIds != null)
            movements = movements.Where(m => dbContext.Products.Any(p => p.Id == m.ProductId
                && p.ProductTypeId != null && filter.ProductTypeIds.Contains(p.ProductTypeId.Value)));

        if (filter.EggDefectIds != null)
            movements = movements.Where(m => dbContext.Products.Any(p => p.Id == m.ProductId
                && p.EggDefectId != null && filter.EggDefectIds.Contains(p.EggDefectId.Value)));

        // True keeps products with an EggDefectId, false those without; HasOperationalUom works
        // the same way on OperationalUOMId.
        if (filter.HasDefect != null)
            movements = movements.Where(m => dbContext.Products.Any(p => p.Id == m.ProductId
                && (p.EggDefectId != null) == filter.HasDefect.Value));

        if (filter.HasOperationalUom != null)
            movements = movements.Where(m => dbContext.Products.Any(p => p.Id == m.ProductId
                && (p.OperationalUOMId != null) == filter.HasOperationalUom.Value));

        // Unless IncludeTransit is set, transit rows are dropped, so goods sent but not yet
        // received show only as a decrease at the origin.
        if (!filter.IncludeTransit)
            movements = movements.Where(m => m.LocationId != Location.InTransitId);

        // A row stays unless its location is found in Locations and flagged virtual.
        if (!filter.IncludeVirtual)
            movements = movements.Where(m => !dbContext.Locations.Any(l => l.Id == m.LocationId && l.IsVirtual));

        return movements;
    }
}
