/*
 * Names supplier producer sites and product types, each with one nested reference.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Util;

public static class SupplierUtil
{
    /// <summary>
    /// Each parent name precedes its dotted child path; every read builds a new array.
    /// </summary>
    public static string[] EditIncludes =>
    [
        nameof(Supplier.EggProducerSites),
        $"{nameof(Supplier.EggProducerSites)}.{nameof(EggProducerSite.EggProductionSystem)}",
        nameof(Supplier.SupplierProductTypes),
        $"{nameof(Supplier.SupplierProductTypes)}.{nameof(SupplierProductType.ProductType)}",
    ];
}
