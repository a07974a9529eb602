using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Services;

/// <summary>
/// Works out what a production run needs fed into its origin location (the grader's infeed) and
/// what stock already sits there for it. Raw eggs come from the run's supplies, one entry per raw
/// egg product and egg producer; the other materials come from the BOMs of the run's products and
/// are consumed automatically as production is reported.
/// </summary>
public class ProductionReplenishmentService
{
    private static readonly string[] BomIncludes =
    [
        nameof(BOM.Lines),
        $"{nameof(BOM.Lines)}.{nameof(BOMLine.Product)}",
        $"{nameof(BOM.Lines)}.{nameof(BOMLine.UOM)}",
    ];

    private static readonly string[] ProductIncludes = [nameof(Product.UOM)];

    private readonly IBOMService _bomService;
    private readonly IInventoryService _inventoryService;
    private readonly IProductService _productService;

    public ProductionReplenishmentService(IBOMService bomService, IInventoryService inventoryService, IProductService productService)
    {
        _bomService = bomService;
        _inventoryService = inventoryService;
        _productService = productService;
    }

    /// <summary>
    /// One replenishment per ingredient the run still needs (IsRequired): its quantity, the stock
    /// at the origin location and the handling units holding it, oldest first (the first line is
    /// the one being consumed).
    /// </summary>
    /// <param name="productionRun">The run, loaded with <c>ProductionRunUtil.Includes</c>.</param>
    /// <param name="date">The day against which best-before dates are checked; today when null.</param>
    /// <param name="includeFinished">Also count finished supplies and finished products as needs.</param>
    /// <param name="includeExpired">Also count stock whose best-before date has passed.</param>
    /// <param name="includeNotRequired">Also list the stock at the origin location that nothing in
    /// the run needs (IsRequired false), so it can be returned.</param>
    public async Task<List<ProductionReplenishmentModel>> CalculateReplenishmentsAsync(
        ProductionRunModel productionRun,
        DateTime? date = null,
        bool includeFinished = false,
        bool includeExpired = false,
        bool includeNotRequired = false)
    {
        var day = (date ?? DateTime.Today).Date;
        var stockLevels = await GetOriginStockLevelsAsync(productionRun, day, includeExpired);
        var replenishments = new List<ProductionReplenishmentModel>();

        // Raw eggs: the supplies still to be graded, per raw egg product and egg producer.
        var supplies = productionRun.ProductionRunSupplies
            .Where(s => includeFinished || !s.IsFinished)
            .ToList();
        foreach (var group in supplies.GroupBy(s => (SystemId: s.EggProductionSystem?.Id ?? s.GetEntity().EggProductionSystemId, Code: GetEggProducerCode(s))))
        {
            var product = await FindRawEggProductAsync(group.Key.SystemId);
            if (product == null) continue;

            var replenishment = CreateReplenishment(product, product.UOM!, group.Key.Code,
                group.Sum(s => s.GetEntity().Quantity), isAutoConsumable: false);
            foreach (var supply in group) replenishment.ProductionRunSupplyIds.Add(supply.Id!.Value);
            replenishments.Add(replenishment);
        }

        // Other materials: the BOM lines of the products still to be produced, in proportion to the
        // quantity left to produce.
        var products = productionRun.ProductionRunProducts
            .Where(p => p.BOMId != null && (includeFinished || p.ProductionState?.Code != ProductionState.FinishedCode))
            .ToList();
        foreach (var productionRunProduct in products)
        {
            var bom = await _bomService.FindByIdAsync(productionRunProduct.BOMId!.Value, BomIncludes);
            if (bom?.Lines == null || bom.BaseQuantity <= 0) continue;

            var quantityToProduce = Math.Max(productionRunProduct.PlannedQuantity - productionRunProduct.Quantity, 0m);
            foreach (var line in bom.Lines.Where(l => l.Product != null))
            {
                var replenishment = replenishments.FirstOrDefault(r => r.IsAutoConsumable && r.Product.Id == line.ProductId);
                if (replenishment == null)
                {
                    replenishment = CreateReplenishment(line.Product!, line.UOM ?? line.Product!.UOM!, string.Empty, 0m, isAutoConsumable: true);
                    replenishments.Add(replenishment);
                }

                replenishment.Quantity += line.ProductQuantity * quantityToProduce / bom.BaseQuantity;
                replenishment.ProductionRunProductIds.Add(productionRunProduct.Id!.Value);
            }
        }

        // The stock at the origin location goes to the replenishment of its product (and, for raw
        // eggs, its egg producer); stock that no replenishment takes is not required by the run.
        foreach (var stockLevel in stockLevels)
        {
            var replenishment = replenishments.FirstOrDefault(r => Matches(r, stockLevel));
            if (replenishment == null)
            {
                if (!includeNotRequired) continue;

                replenishment = CreateReplenishment(stockLevel.Product, stockLevel.Product.UOM ?? stockLevel.UOM,
                    stockLevel.Product.ProductTypeId == ProductType.RawEggId ? stockLevel.Lot?.EggProducerCode ?? string.Empty : string.Empty,
                    0m, isAutoConsumable: stockLevel.Product.ProductTypeId != ProductType.RawEggId);
                replenishment.IsRequired = false;
                replenishments.Add(replenishment);
            }

            replenishment.Lines.Add(new ProductionReplenishmentLineModel { Parent = replenishment, StockLevel = stockLevel });
            replenishment.Stock += stockLevel.Quantity;
        }

        foreach (var replenishment in replenishments)
        {
            replenishment.IsRunningLow = replenishment.IsRequired && replenishment.Stock < replenishment.Quantity;
        }

        return replenishments
            .OrderByDescending(r => r.IsRequired)
            .ThenBy(r => r.IsAutoConsumable)
            .ThenBy(r => r.Name)
            .ToList();
    }

    private async Task<List<StockLevel>> GetOriginStockLevelsAsync(ProductionRunModel productionRun, DateTime day, bool includeExpired)
    {
        if (productionRun.OriginLocationId == null) return [];

        var stockLevels = await _inventoryService.GetStockLevelsAsync(
            new InventoryFilter { LocationIds = [productionRun.OriginLocationId.Value], HasHandlingUnit = true },
            includeNegative: false,
            useOperationalUom: false);

        // Oldest first: the stock that entered first is consumed first.
        return stockLevels
            .Where(s => s.Quantity > 0)
            .Where(s => includeExpired || s.Lot?.BestBeforeDate == null || s.Lot.BestBeforeDate.Value.Date >= day)
            .OrderBy(s => s.Lot?.LayDate ?? DateTime.MaxValue)
            .ThenBy(s => s.LastEnteredAt ?? DateTime.MaxValue)
            .ToList();
    }

    private async Task<Product?> FindRawEggProductAsync(Guid? eggProductionSystemId)
    {
        if (eggProductionSystemId == null) return null;

        var products = await _productService.GetAllAsync(filter: new ProductFilter
        {
            IsActive = true,
            HasDefect = false,
            EggProductionSystemIds = [eggProductionSystemId.Value],
            ProductTypeIds = [ProductType.RawEggId],
        }, includes: ProductIncludes);

        return products?.FirstOrDefault();
    }

    private static string GetEggProducerCode(ProductionRunSupplyModel supply)
    {
        return supply.EggProducerSite?.Code ?? supply.GetEntity().EggProducerCode ?? string.Empty;
    }

    private static bool Matches(ProductionReplenishmentModel replenishment, StockLevel stockLevel)
    {
        if (replenishment.Product.Id != stockLevel.Product.Id) return false;
        if (replenishment.IsAutoConsumable) return true;
        return string.Equals(replenishment.EggProducerCode, stockLevel.Lot?.EggProducerCode ?? string.Empty, StringComparison.OrdinalIgnoreCase);
    }

    private static ProductionReplenishmentModel CreateReplenishment(Product product, UOM uom, string eggProducerCode, decimal quantity, bool isAutoConsumable)
    {
        return new ProductionReplenishmentModel
        {
            Product = product,
            EggProducerCode = eggProducerCode,
            Quantity = quantity,
            Stock = 0m,
            Uom = uom,
            IsRequired = true,
            IsAutoConsumable = isAutoConsumable,
            IsRunningLow = false,
        };
    }
}
