/*
 * Reads inventory state: current stock levels shown in each product's operational unit, handling
 * units holding stock in given locations, a movement history with running totals, and per-product
 * balances that combine on-hand stock with quantities on documents. Most queries come from
 * InventoryQueryUtil over AppDbContext and are loaded into lists. Related entities are then
 * attached to those lists by EfNoTrackingGraphLoader from arrays of navigation paths.
 * GetHandlingUnitsInLocationsAsync builds on GetStockLevelsAsync, and GetStockBalanceAsync builds
 * on GetCurrentStockForProductsAsync, so filter changes in those two methods flow into their
 * callers.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Bralebex.Persistence.Util;
using Microsoft.EntityFrameworkCore;

namespace Bralebex.Persistence.Repositories;

public class DBInventoryRepository(AppDbContext dbContext, IEggProductionSystemRepository eggProductionSystemRepository, ILocationRepository locationRepository, IProductRepository productRepository, IProductTypeRepository productTypeRepository, IStockTrackingTypeRepository stockTrackingTypeRepository) : IInventoryRepository
{
    protected readonly AppDbContext _dbContext = dbContext;
    protected readonly IEggProductionSystemRepository _eggProductionSystemRepository = eggProductionSystemRepository;
    protected readonly ILocationRepository _locationRepository = locationRepository;
    protected readonly IProductRepository _productRepository = productRepository;
    protected readonly IProductTypeRepository _productTypeRepository = productTypeRepository;
    protected readonly IStockTrackingTypeRepository _stockTrackingTypeRepository = stockTrackingTypeRepository;

    public async Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter? filter = null, bool includeNegative = true, bool useOperationalUom = true)
    {
        // With includeNegative or useOperationalUom set, the database keeps every non-zero row,
        // and negatives are dropped later at the includeNegative check. Only when both flags are
        // false does it keep positive rows alone.
        var stockLevelsOfDatabaseBaseUnit = await InventoryQueryUtil.CurrentStockLevelsQuery(_dbContext, filter)
            .Where(x => includeNegative || useOperationalUom ? x.Quantity != 0 : x.Quantity > 0)
            .ToListAsync()
            .ConfigureAwait(false);
        var stockLevels = stockLevelsOfDatabaseBaseUnit.AsEnumerable();

        if (useOperationalUom)
        {
            // Products without an operational unit get no entry here, so their stock levels stay
            // in the database base unit.
            var productUomByProduct = new Dictionary<Guid, ProductUom>();
            var productIds = stockLevelsOfDatabaseBaseUnit.Select(x => x.ProductId).Distinct();
            var productFilter = new ProductFilter() { Ids = productIds.ToList(), HasOperationalUOM = true };
            var products = await _productRepository.GetAllAsync(
                filter: productFilter,
                includes: ["ProductUoms"],
                trackChanges: false
            ).ConfigureAwait(false);

            foreach (var product in products)
            {
                // First throws if a product's ProductUoms holds no entry for its OperationalUOMId,
                // so every product returned by the filter must have that unit attached.
                var productUom = product.ProductUoms.First(x => x.UOMId == product.OperationalUOMId);
                productUomByProduct[product.Id.Value] = productUom;
            }

            // This Select is deferred and only runs when the list is built below, after the
            // negative filter has been chained on.
            stockLevels = stockLevels.Select(stockLevel =>
            {
                var quantity = stockLevel.Quantity;
                var available = stockLevel.Available;
                var uomId = stockLevel.UOMId;
                if (productUomByProduct.TryGetValue(stockLevel.ProductId, out var pu))
                {
                    uomId = pu.UOMId.Value;
                    // Base quantities are divided by the unit's factor; for example, 120 base
                    // units with a ToBaseFactor of 12 become 10 in the operational unit, and
                    // Available is scaled the same way.
                    quantity = quantity / pu.ToBaseFactor;
                    available = available /pu.ToBaseFactor;
                }
                return new StockLevelProjection
                {
                    ProductId = stockLevel.ProductId,                    
                    ProductPackagingId = stockLevel.ProductPackagingId,
                    LocationId = stockLevel.LocationId,
                    HandlingUnitId = stockLevel.HandlingUnitId,
                    LotId = stockLevel.LotId,
                    UOMId = uomId,
                    Quantity = quantity,
                    Available = available,
                    LastEnteredAt = stockLevel.LastEnteredAt
                };
            })
            .Where(x => x.Quantity != 0);
        }

        if (!includeNegative)
            stockLevels = stockLevels.Where(x => x.Quantity > 0);

        // These paths name the navigations that the final projection reads, such as Product, Lot
        // and UOM, so each one used there must be listed here to be filled.
        var includes = new[]
        {
            nameof(StockLevel.HandlingUnit),
            nameof(StockLevel.Location),
            nameof(StockLevel.Lot),
            $"{nameof(StockLevel.Lot)}.{nameof(Lot.LotType)}",
            $"{nameof(StockLevel.Lot)}.{nameof(Lot.Series)}",
            $"{nameof(StockLevel.Lot)}.{nameof(Lot.Product)}",
            $"{nameof(StockLevel.Lot)}.{nameof(Lot.EggProductionSystem)}",
            $"{nameof(StockLevel.Product)}.{nameof(StockLevel.Product.UOM)}",
            $"{nameof(StockLevel.Product)}.{nameof(StockLevel.Product.ProductType)}",
            $"{nameof(StockLevel.Product)}.{nameof(StockLevel.Product.StockTrackingType)}",
            nameof(StockLevel.ProductPackaging),
            nameof(StockLevel.UOM)
        };

		// Materialising here runs the unit conversion and both filters once, and gives the graph
		// loader a concrete list to fill.
		var stockLevelsList = stockLevels.ToList();

		await EfNoTrackingGraphLoader.LoadAsync(_dbContext, stockLevelsList, includes).ConfigureAwait(false);

        // Only navigation objects are copied into the returned StockLevel, not the id columns, so
        // callers reach ids through Product, Location and the other references.
        return stockLevelsList.Select(x => new StockLevel
        {
            Product = x.Product,
            ProductPackaging = x.ProductPackaging,
            Location = x.Location,
            HandlingUnit = x.HandlingUnit,
            Lot = x.Lot,
            UOM = x.UOM,
            Quantity = x.Quantity,
            Available = x.Available,
            LastEnteredAt = x.LastEnteredAt,
        }).ToList();
    }

    public async Task<List<HandlingUnit>> GetHandlingUnitsInLocationsAsync(List<Guid> locationIds, Guid? productTypeId = null, string[]? includes = null)
    {
        // Operational units and negatives are both requested, so any handling unit with a non-zero
        // balance in the locations counts, whatever its sign.
        var query = await GetStockLevelsAsync(new InventoryFilter() { LocationIds = locationIds, ProductTypeIds = productTypeId is null ? null : [(Guid)productTypeId] }, true, true).ConfigureAwait(false);
        // Stock levels without a handling unit add a null id, and Distinct leaves one id for each
        // handling unit even when it holds several lots or products.
        var handlingUnitIds = query.Select(sl => sl.HandlingUnit?.Id).Distinct().ToList();
        var handlingUnits = _dbContext.HandlingUnits.AsNoTracking()
            .Where(entity => handlingUnitIds.Contains(entity.Id!.Value));

        if (includes is not null)
        {
            // Each entry is passed to Include as a navigation path string, in the order given.
            foreach (var include in includes)
            {
                handlingUnits = handlingUnits.Include(include);
            }
        }

        handlingUnits = handlingUnits.OrderBy(entity => entity.HandlingUnitIdentifier);

        return await handlingUnits.ToListAsync().ConfigureAwait(false);
    }

    public async Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter? filter = null)
    {
        filter ??= new InventoryFilter();

        // Movements are ordered by calendar day, then by document creation time. Within one
        // document time, an Out from a normal location comes first (0), then an Out from the
        // in-transit location (1), then an In to it (2), and everything else last (3). The running
        // totals below depend on this order.
        var rawQuery = InventoryQueryUtil
            .BuildMovementQuery(_dbContext, filter)
            .OrderBy(movement => movement.Date.Date)
            .ThenBy(movement => movement.DocumentCreatedAt)
            .ThenBy(movement =>
                (movement.LocationId != Location.InTransitId && movement.Direction == StockMovementDirection.Out) ? 0 :
                (movement.LocationId == Location.InTransitId && movement.Direction == StockMovementDirection.Out) ? 1 :
                (movement.LocationId == Location.InTransitId && movement.Direction == StockMovementDirection.In) ? 2 : 3);

        // Quantity and UOMId come from the movement's product-unit columns, so the totals are
        // summed in that unit.
        var stockHistoryList = await rawQuery
            .Select(movement => new StockMovement
            {
                MovementId = movement.MovementId,
                DocumentId = movement.DocumentId,
                ProductId = movement.ProductId,
                ProductPackagingId = movement.ProductPackagingId,
                LocationId = movement.LocationId,
                CounterpartLocationId = movement.CounterpartLocationId,
                HandlingUnitId = movement.HandlingUnitId,
                LotId = movement.LotId,
                OutputLotId = movement.OutputLotId,
                ProductionBatchId = movement.ProductionBatchId,             
                UOMId = movement.ProductUOMId,
                Date = movement.Date,
                Quantity = movement.ProductUOMQuantity,
                Status = movement.StockStatusCode,
                Direction = movement.Direction
            })
            .ToListAsync();

        // The Product entry resolves to the path "Product.UOM", because nameof on the entity type
        // yields the same name as the navigation.
        var includes = new[]
        {
            $"{nameof(StockMovement.Document)}",
            $"{nameof(StockMovement.Document)}.{nameof(StockMovement.Document.Customer)}",
            $"{nameof(StockMovement.Document)}.{nameof(StockMovement.Document.Supplier)}",
            $"{nameof(Product)}.{nameof(StockLevel.Product.UOM)}",
            nameof(StockMovement.ProductPackaging),
            nameof(StockMovement.Location),
            nameof(StockMovement.CounterpartLocation),
            nameof(StockMovement.UOM),
            nameof(StockMovement.HandlingUnit),
            nameof(StockMovement.Lot),
            $"{nameof(StockMovement.Lot)}.{nameof(Lot.PackingCenterLocation)}",
            $"{nameof(StockMovement.Lot)}.{nameof(Lot.EggProductionSystem)}",
            nameof(StockMovement.OutputLot),
            nameof(StockMovement.ProductionBatch)
        };
        await EfNoTrackingGraphLoader.LoadAsync(_dbContext, stockHistoryList, includes).ConfigureAwait(false);

        // Totals accumulate over every loaded row before any trimming by StartDate, so the first
        // row that is kept already carries the balance of earlier movements.
        decimal availableTotal = 0;
        decimal total = 0;
        foreach (var movement in stockHistoryList)
        {
            total += movement.Quantity;

            // Movements of any status other than Available count towards Total but not towards
            // Available. For example, +10 available followed by -3 blocked gives Total 7 and
            // Available 10.
            if (movement.Status == StockStatusCode.Available)
            { availableTotal += movement.Quantity; }

            movement.Total = total;
            movement.Available = availableTotal;
        }

        // For example, movements on days 1, 3 and 5 of +10, -4 and +2 with StartDate on day 3
        // return the last two rows, with Totals of 6 and 8.
        if (filter.StartDate != null)
        {
            var startIndex = FindStartIndex(stockHistoryList, filter.StartDate.Value);
            stockHistoryList = stockHistoryList.GetRange(startIndex, stockHistoryList.Count - startIndex);
        }
        
        return stockHistoryList;
    }

    /// <summary>
    /// This is a binary search for the first movement whose calendar date is on or after startDate.
    /// It relies on the list being sorted by the day of Date, which the query's OrderBy guarantees.
    /// The time of day is ignored on both sides. If every movement is earlier, the search returns
    /// list.Count, and GetRange then yields an empty list.
    /// </summary>
    private static int FindStartIndex(List<StockMovement> list, DateTime startDate)
    {
        int low = 0;
        int high = list.Count - 1;

        while (low <= high)
        {
            int mid = (low + high) / 2;

            // On an equal date the search moves high down, so it settles on the first of several
            // movements on the start day; for days [1, 3, 3, 5] and start day 3 it returns index
            // 1.
            if (list[mid].Date.Date < startDate.Date)
                low = mid + 1;
            else
                high = mid - 1;
        }

        return low;
    }

    public async Task<StockBalance> GetStockBalanceAsync(Guid productId)
    {
        // On-hand stock is read from the per-product totals, and a product with no stock row
        // counts as 0.
        var onHandByProduct = await GetCurrentStockForProductsAsync(new InventoryFilter() { ProductIds = [productId] }).ConfigureAwait(false);
        var onHand = onHandByProduct.TryGetValue(productId, out var qty) ? qty : 0m;

        // Outgoing sums lines on documents whose current status is flagged MovesOutgoing for that
        // document type. Each line is converted to the product's unit; for example, 5 in a unit of
        // factor 12 with a product unit of factor 1 adds 60.
        var outgoing = await _dbContext.DocumentLines.AsNoTracking()
            .Where(dl => dl.IsDeleted == false && dl.Document.IsDeleted == false)
            .Where(dl => dl.ProductId == productId
                && dl.Document != null
                && dl.Document.DocumentStatusId != null
                && dl.Document.DocumentType != null
                && dl.Document.DocumentType
                    .DocumentTypeDocumentStatusMappings
                    .Any(mapping => mapping.DocumentStatusId == dl.Document.DocumentStatusId!.Value && mapping.MovesOutgoing))
            .SumAsync(dl => (decimal?)(dl.MainUOMQuantity * dl.MainUOM!.Factor / dl.Product!.UOM!.Factor))
            .ConfigureAwait(false) ?? 0m;

        // Incoming uses the same line filter and conversion as outgoing, but matches status
        // mappings flagged MovesIncoming.
        var incoming = await _dbContext.DocumentLines.AsNoTracking()
            .Where(dl => dl.IsDeleted == false && dl.Document.IsDeleted == false)
            .Where(dl => dl.ProductId == productId
                && dl.Document != null
                && dl.Document.DocumentStatusId != null
                && dl.Document.DocumentType != null
                && dl.Document.DocumentType
                    .DocumentTypeDocumentStatusMappings
                    .Any(mapping => mapping.DocumentStatusId == dl.Document.DocumentStatusId!.Value && mapping.MovesIncoming))
            .SumAsync(dl => (decimal?)(dl.MainUOMQuantity * dl.MainUOM!.Factor / dl.Product!.UOM!.Factor))
            .ConfigureAwait(false) ?? 0m;

        // In-transit matches only documents whose status code is "in_transit" and whose mapping
        // for that status is flagged MovesStockOut, with the same conversion to the product's
        // unit.
        var inTransit = await _dbContext.DocumentLines.AsNoTracking()
            .Where(dl => dl.IsDeleted == false && dl.Document.IsDeleted == false)
            .Where(dl => dl.ProductId == productId
                && dl.Document != null
                && dl.Document.DocumentStatus != null
                && dl.Document.DocumentStatusId != null
                && dl.Document.DocumentStatus.Code == "in_transit"
                && dl.Document.DocumentType != null
                && dl.Document.DocumentType
                    .DocumentTypeDocumentStatusMappings
                    .Any(mapping => mapping.DocumentStatusId == dl.Document.DocumentStatusId!.Value && mapping.MovesStockOut))
            .SumAsync(dl => (decimal?)(dl.MainUOMQuantity * dl.MainUOM!.Factor / dl.Product!.UOM!.Factor))
            .ConfigureAwait(false) ?? 0m;

        return new StockBalance
        {
            OnHand = onHand,
            Incoming = incoming,
            InTransit = inTransit,
            Outgoing = outgoing,
        };
    }

    public async Task<List<ProductQuantity>> GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter? filter = null)
    {
        // Only three columns are selected in SQL, and the ProductQuantity records are built in
        // memory afterwards.
        var result = await InventoryQueryUtil
            .CurrentStockByProductAndPackagingQuery(_dbContext, filter)
            .Select(x => new { x.ProductId, x.ProductPackagingId, x.TotalStock })
            .ToListAsync()
            .ConfigureAwait(false);

        return result.Select(x => new ProductQuantity(x.ProductId, x.ProductPackagingId, x.TotalStock)).ToList();
    }

    /// <summary>
    /// Returns a dictionary mapping ProductId to total stock quantity for the specified filter.
    /// </summary>
    public async Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter? filter = null)
    {
        // ToDictionaryAsync throws if the query yields the same ProductId twice, so the query must
        // produce one total per product.
        return await InventoryQueryUtil
            .CurrentStockTotalsByProductQuery(_dbContext, filter)
            .ToDictionaryAsync(x => x.ProductId, x => x.TotalStock)
            .ConfigureAwait(false);
    }
}
