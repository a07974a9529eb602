using System.Linq;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Util;

public static class InventoryUtil
{
    /// <summary>
    /// Computes production requirements from outstanding customer order demand, aggregating by day +
    /// product + UOM. Each group merges both quantity and the breakdown-by-customer (CustomerDemands)
    /// so consumers can reason about partial fulfillment across multiple customers per product per day.
    /// Stock coverage uses a running-balance deduction per packaging so two bucket rows of the same
    /// product on different days cannot both consume the same stock quantity.
    /// </summary>
    public static async Task<List<ProductionRequirement>> GetProductionRequirementsAsync(
        Guid? finishedProductLocationId,
        DateTime? minPromisedDeliveryDate,
        Guid? eggProductionSystemId,
        IDocumentService documentService,
        IInventoryService inventoryService,
        IProductPackagingService productPackagingService)
    {
        // A null system id passes no system filter, so demand from every egg production system is
        // included.
        var entries = await documentService.GetOutstandingOrderDemandAsync(
            minPromisedDeliveryDate: minPromisedDeliveryDate,
            eggProductionSystemIds: eggProductionSystemId is { } sysId ? [sysId] : null);

        // Buckets are keyed by calendar day, product and UOM; entries with no UOM form their own
        // bucket per product and day.
        var buckets = entries
            .GroupBy(e => new { Date = e.PromisedDeliveryDate.Date, e.Product.Id, UomId = e.Uom?.Id })
            .Select(g =>
            {
                var first = g.First();
                // Per-customer quantities are summed within the bucket, so several order lines
                // from one customer become a single CustomerDemand.
                var perCustomer = g
                    .GroupBy(x => new { x.Customer.Id })
                    .Select(cg => new CustomerDemand
                    {
                        CustomerId = cg.First().Customer.Id,
                        CustomerName = cg.First().Customer.Name ?? string.Empty,
                        Quantity = cg.Sum(xx => xx.TotalQuantity),
                    })
                    .OrderBy(x => x.CustomerName)
                    .ToList();

                return new
                {
                    Date = g.Key.Date,
                    Product = first.Product,
                    Uom = first.Uom,
                    TotalQuantity = g.Sum(x => x.TotalQuantity),
                    PerCustomer = perCustomer,
                };
            })
            .OrderBy(b => b.Date)
            .ThenBy(b => b.Product.Name)
            .ThenBy(b => b.Uom?.Name ?? string.Empty)
            .ToList();

        var productIds = buckets.Select(b => b.Product.Id!.Value).Distinct().ToList();
        // With no outstanding demand the stock and packaging queries are skipped and an empty list
        // is returned.
        if (productIds.Count == 0) return [];

        var stockFilter = new InventoryFilter
        {
            LocationIds = finishedProductLocationId is { } locId ? [locId] : null,
            ProductTypeIds = [ProductType.PackagedEggId],
            ProductIds = productIds
        };
        var stockLevels = await inventoryService.GetStockLevelsAsync(stockFilter);
        var allPackagings = await productPackagingService.GetAllAsync();
        var packagingsByProduct = allPackagings.ToLookup(x => x.ProductId);

        // Per-product-per-packaging running stock, deducted as buckets are processed in order.
        var runningStockByPackagingId = stockLevels
            .Where(x => x.ProductPackaging != null)
            .GroupBy(x => x.ProductPackaging!.Id!.Value)
            .ToDictionary(g => g.Key, g => g.Sum(x => x.Quantity));

        var requirements = new List<ProductionRequirement>();
        foreach (var b in buckets)
        {
            var productId = b.Product.Id!.Value;
            // Only packagings whose UOM equals the bucket's UOM can cover it; a bucket with a null
            // UOM matches only packagings with a null UOMId.
            var matchingPackagings = packagingsByProduct[productId]
                .Where(x => x.UOMId == b.Uom?.Id)
                .Select(x => x.Id!.Value)
                .Distinct()
                .ToList();

            // This is the stock left after earlier buckets have deducted, not the original level;
            // QuantityInStock reports this remaining figure.
            var availableStock = matchingPackagings.Sum(pid =>
                runningStockByPackagingId.TryGetValue(pid, out var s) ? s : decimal.Zero);

            // Deduction is capped at the bucket quantity. For example, 30 remaining and 50 ordered
            // gives deducted 30 and toProduce 20, while 80 remaining and 50 ordered leaves 30 for
            // later buckets.
            var deducted = DeductFromRunning(runningStockByPackagingId, matchingPackagings, Math.Min(availableStock, b.TotalQuantity));
            var toProduce = b.TotalQuantity - deducted;

            requirements.Add(new ProductionRequirement
            {
                PromisedDeliveryDate = b.Date,
                Product = b.Product,
                Uom = b.Uom,
                OrderedQuantity = b.TotalQuantity,
                QuantityInStock = availableStock,
                QuantityToProduce = toProduce,
                CustomerBreakdown = b.PerCustomer,
                ProductPackagingIds = matchingPackagings,
            });
        }

        return requirements;
    }

    /// <summary>
    /// Lots in stock with a best-before date, grouped per lot with their total quantity and the days
    /// remaining until that date. Returns only lots whose validity status is set. The stock read is
    /// narrowed by the filter (location, product, lot code); a null filter reads all stock.
    /// </summary>
    public static async Task<List<LotValidityRisk>> GetLotValidityRisksAsync(
        IInventoryService inventoryService, InventoryFilter? filter = null)
    {
        var stockLevels = await inventoryService.GetStockLevelsAsync(filter);

        var today = DateTime.Today;
        return stockLevels
            .Where(sl => sl.Lot != null && sl.Lot.BestBeforeDate.HasValue)
            .GroupBy(sl => sl.Lot!.Id)
            .Select(g =>
            {
                var first = g.First();
                var bestBeforeDate = first.Lot!.BestBeforeDate!.Value;
                return new LotValidityRisk
                {
                    Product = first.Product,
                    Lot = first.Lot,
                    Uom = first.UOM,
                    Quantity = g.Sum(x => x.Quantity),
                    ExpiryDate = bestBeforeDate,
                    DaysRemaining = (int)(bestBeforeDate - today).TotalDays,
                };
            })
            .Where(x => x.StatusCode != default)
            .ToList();
    }

    /// <summary>
    /// Takes up to requested from the packagings in list order and lowers each balance in place. It
    /// returns the amount actually taken, which can be less than requested when stock runs short.
    /// Packagings that are missing or have zero or negative stock are skipped.
    /// </summary>
    internal static decimal DeductFromRunning(
        Dictionary<Guid, decimal> stockByPackagingId,
        IReadOnlyList<Guid> packagingIds,
        decimal requested)
    {
        var remaining = requested;
        foreach (var pid in packagingIds)
        {
            // Stops as soon as the request is covered, so later packagings keep their stock.
            if (remaining <= decimal.Zero) break;
            if (!stockByPackagingId.TryGetValue(pid, out var s) || s <= decimal.Zero) continue;
            var take = Math.Min(s, remaining);
            stockByPackagingId[pid] = s - take;
            remaining -= take;
        }
        return requested - remaining;
    }
}
