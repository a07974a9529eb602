using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Util;

public static class ProductUtil
{
    /// <summary>
    /// Related entities to load when a product is used on a document line: its type, units and
    /// unit conversions, stock tracking, egg attributes and packagings.
    /// </summary>
    public static string[] MinimalIncludes =>
    [
        nameof(Product.ProductType),
        nameof(Product.UOM),
        nameof(Product.StockTrackingType),
        nameof(Product.EggProductionSystem),
        nameof(Product.EggGrade),
        nameof(Product.EggDefect),
        nameof(Product.ProductUoms),
        $"{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
        nameof(Product.ProductPackagings),
    ];

    /// <summary>
    /// Related entities to load when a product is put on a production run: the minimal set plus
    /// its bills of materials and the packagings' units.
    /// </summary>
    public static string[] ProductionRunIncludes =>
    [
        .. MinimalIncludes,
        nameof(Product.BOMs),
        $"{nameof(Product.ProductPackagings)}.{nameof(ProductPackaging.UOM)}",
        nameof(Product.ProductEggSizeMappings),
        $"{nameof(Product.ProductEggSizeMappings)}.{nameof(ProductEggSizeMapping.EggSize)}",
    ];

    /// <summary>
    /// Related entities to load when editing a product: the eight child collections its save
    /// syncs, with what their lists show. The references the window picks by id stay out, since a
    /// loaded reference would win over the picked id on save.
    /// </summary>
    public static string[] EditIncludes =>
    [
        nameof(Product.ProductSuppliers),
        $"{nameof(Product.ProductSuppliers)}.{nameof(ProductSupplier.Supplier)}",
        nameof(Product.ProductUoms),
        $"{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
        nameof(Product.BOMs),
        $"{nameof(Product.BOMs)}.{nameof(BOM.Lines)}",
        $"{nameof(Product.BOMs)}.{nameof(BOM.Lines)}.{nameof(BOMLine.Product)}",
        $"{nameof(Product.BOMs)}.{nameof(BOM.Lines)}.{nameof(BOMLine.UOM)}",
        nameof(Product.ProductHandlingUnitTypeMappings),
        $"{nameof(Product.ProductHandlingUnitTypeMappings)}.{nameof(ProductHandlingUnitTypeMapping.HandlingUnitType)}",
        $"{nameof(Product.ProductHandlingUnitTypeMappings)}.{nameof(ProductHandlingUnitTypeMapping.UOM)}",
        nameof(Product.ProductEggSizeMappings),
        $"{nameof(Product.ProductEggSizeMappings)}.{nameof(ProductEggSizeMapping.EggSize)}",
        nameof(Product.ProductPackagings),
        $"{nameof(Product.ProductPackagings)}.{nameof(ProductPackaging.UOM)}",
        $"{nameof(Product.ProductPackagings)}.{nameof(ProductPackaging.ProductPackagingLines)}",
        $"{nameof(Product.ProductPackagings)}.{nameof(ProductPackaging.ProductPackagingLines)}.{nameof(ProductPackagingLine.Product)}",
        $"{nameof(Product.ProductPackagings)}.{nameof(ProductPackaging.ProductPackagingLines)}.{nameof(ProductPackagingLine.UOM)}",
        nameof(Product.PackSpecProducts),
        $"{nameof(Product.PackSpecProducts)}.{nameof(PackSpecProduct.PackSpec)}",
        $"{nameof(Product.PackSpecProducts)}.{nameof(PackSpecProduct.QuantityUOM)}",
        $"{nameof(Product.PackSpecProducts)}.{nameof(PackSpecProduct.TotalQuantityUOM)}",
        nameof(Product.ProductLocationStockSettings),
        $"{nameof(Product.ProductLocationStockSettings)}.{nameof(ProductLocationStockSetting.Location)}",
    ];

    /// <summary>
    /// Every product location with a minimum stock whose stock there, in the product's base unit,
    /// is below that minimum.
    /// </summary>
    public static async Task<List<ProductLocationLowStockBalance>> GetProductsWithLowStock(IInventoryService inventoryService, IProductService productService)
    {
        List<Product> products = await productService.GetAllAsync(null, new ProductFilter { HasMinimumStock = true },
        [
            nameof(Product.UOM),
            nameof(Product.ProductLocationStockSettings),
            $"{nameof(Product.ProductLocationStockSettings)}.{nameof(ProductLocationStockSetting.Location)}",
        ]) ?? [];

        var settings = products
            .SelectMany(p => (p.ProductLocationStockSettings ?? []).Select(s => (Product: p, Setting: s)))
            .Where(x => x.Setting.MinimumStock > 0 && x.Setting.Location != null)
            .ToList();
        if (settings.Count == 0)
            return [];

        var stockLevels = await inventoryService.GetStockLevelsAsync(new InventoryFilter
        {
            ProductIds = settings.Select(x => x.Product.Id!.Value).Distinct().ToList(),
            LocationIds = settings.Select(x => x.Setting.Location!.Id!.Value).Distinct().ToList(),
        }, useOperationalUom: false);

        var result = new List<ProductLocationLowStockBalance>();
        foreach (var (product, setting) in settings)
        {
            var quantity = stockLevels
                .Where(s => s.Product.Id == product.Id && s.Location.Id == setting.Location!.Id)
                .Sum(s => s.Quantity);
            if (quantity >= setting.MinimumStock)
                continue;

            result.Add(new ProductLocationLowStockBalance
            {
                Product = product,
                Location = setting.Location!,
                UOM = product.UOM,
                Quantity = quantity,
                MinimumStock = setting.MinimumStock,
            });
        }

        return result;
    }
}
