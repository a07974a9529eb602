using Bralebex.Core.Entities;

namespace Bralebex.Core.Util;

public static class PackSpecUtil
{
    /// <summary>
    /// Related entities to load when editing a pack specification: the operation types, the levels
    /// with their materials and the products its save syncs, with what their lists show. The
    /// handling unit type, picked by id, stays out: a loaded one would win over the pick on save.
    /// </summary>
    public static string[] EditIncludes =>
    [
        nameof(PackSpec.PackSpecOperationTypes),
        nameof(PackSpec.PackSpecLevels),
        $"{nameof(PackSpec.PackSpecLevels)}.{nameof(PackSpecLevel.PackSpecMaterials)}",
        $"{nameof(PackSpec.PackSpecLevels)}.{nameof(PackSpecLevel.PackSpecMaterials)}.{nameof(PackSpecMaterial.Product)}",
        $"{nameof(PackSpec.PackSpecLevels)}.{nameof(PackSpecLevel.PackSpecMaterials)}.{nameof(PackSpecMaterial.UOM)}",
        $"{nameof(PackSpec.PackSpecLevels)}.{nameof(PackSpecLevel.PackSpecMaterials)}.{nameof(PackSpecMaterial.SeparatorProduct)}",
        $"{nameof(PackSpec.PackSpecLevels)}.{nameof(PackSpecLevel.PackSpecMaterials)}.{nameof(PackSpecMaterial.SeparatorUOM)}",
        nameof(PackSpec.PackSpecProducts),
        $"{nameof(PackSpec.PackSpecProducts)}.{nameof(PackSpecProduct.Product)}",
    ];
}
