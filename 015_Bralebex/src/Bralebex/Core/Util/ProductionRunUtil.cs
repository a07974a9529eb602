/*
 * Lists the related records to load with a production run, as dotted property paths built from
 * nameof, so renaming a property on one of these entities updates its path or fails the build
 * instead of leaving a stale string. Because Includes is an expression-bodied property, each read
 * builds a fresh array, and a caller that adds to or changes it affects only its own copy.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Util;

/// <summary>
/// Holds only the path list and runs no query, so the caller chooses the query it is applied to.
/// Each segment is one nameof, e.g. ProductionRunProducts and Product join as
/// "ProductionRunProducts.Product", and adding EggGrade gives
/// "ProductionRunProducts.Product.EggGrade". A new deeper path should follow its shorter parent in
/// the list, as the existing entries do.
/// </summary>
public static class ProductionRunUtil
{
    /// <summary>
    /// The run graph a <see cref="Models.ProductionRunModel"/> is built from: grader, locations,
    /// batches, products with their batch links and boxes, and supplies with their origin and batch
    /// links. Each dotted path comes after its parent path.
    /// </summary>
    public static string[] Includes =>
    [
        nameof(ProductionRun.EggGrader),
        $"{nameof(ProductionRun.EggGrader)}.{nameof(EggGrader.PackingCenterLocation)}",
        nameof(ProductionRun.PackingCenterLocation),
        nameof(ProductionRun.OriginLocation),
        nameof(ProductionRun.DestinationLocation),
        nameof(ProductionRun.ProductionRunStatus),
        nameof(ProductionRun.ProductionBatches),
        $"{nameof(ProductionRun.ProductionBatches)}.{nameof(ProductionBatch.EggProductionSystem)}",
        nameof(ProductionRun.ProductionRunProducts),
        $"{nameof(ProductionRun.ProductionRunProducts)}.{nameof(ProductionRunProduct.Product)}",
        $"{nameof(ProductionRun.ProductionRunProducts)}.{nameof(ProductionRunProduct.Product)}.{nameof(Product.EggGrade)}",
        $"{nameof(ProductionRun.ProductionRunProducts)}.{nameof(ProductionRunProduct.Product)}.{nameof(Product.ProductEggSizeMappings)}",
        $"{nameof(ProductionRun.ProductionRunProducts)}.{nameof(ProductionRunProduct.Product)}.{nameof(Product.ProductEggSizeMappings)}.{nameof(ProductEggSizeMapping.EggSize)}",
        $"{nameof(ProductionRun.ProductionRunProducts)}.{nameof(ProductionRunProduct.BOM)}",
        $"{nameof(ProductionRun.ProductionRunProducts)}.{nameof(ProductionRunProduct.ProductPackaging)}",
        $"{nameof(ProductionRun.ProductionRunProducts)}.{nameof(ProductionRunProduct.ProductionState)}",
        $"{nameof(ProductionRun.ProductionRunProducts)}.{nameof(ProductionRunProduct.ProductionRunProductBatches)}",
        $"{nameof(ProductionRun.ProductionRunProducts)}.{nameof(ProductionRunProduct.ProductionRunProductBatches)}.{nameof(ProductionRunProductBatch.ProductionRunBoxes)}",
        nameof(ProductionRun.ProductionRunSupplies),
        $"{nameof(ProductionRun.ProductionRunSupplies)}.{nameof(ProductionRunSupply.Pavillion)}",
        $"{nameof(ProductionRun.ProductionRunSupplies)}.{nameof(ProductionRunSupply.Supplier)}",
        $"{nameof(ProductionRun.ProductionRunSupplies)}.{nameof(ProductionRunSupply.Lot)}",
        $"{nameof(ProductionRun.ProductionRunSupplies)}.{nameof(ProductionRunSupply.EggProducerSite)}",
        $"{nameof(ProductionRun.ProductionRunSupplies)}.{nameof(ProductionRunSupply.EggProducerSite)}.{nameof(EggProducerSite.EggProductionSystem)}",
        $"{nameof(ProductionRun.ProductionRunSupplies)}.{nameof(ProductionRunSupply.ProductionRunSupplyStatus)}",
        $"{nameof(ProductionRun.ProductionRunSupplies)}.{nameof(ProductionRunSupply.ProductionRunSupplyBatches)}",
    ];
}
