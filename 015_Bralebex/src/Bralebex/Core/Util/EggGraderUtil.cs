/*
 * Lists, as dotted navigation paths built with nameof, what an egg grader edit loads: its type,
 * packing center location, laying houses with their locations, equipment with consumables and each
 * consumable's product and unit, and product mappings with both linked products.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Util;

/// <summary>
/// EditIncludes is expression-bodied, so each read builds a new array, and a caller that changes
/// the array it got leaves later reads unchanged.
/// </summary>
public static class EggGraderUtil
{
    /// <summary>
    /// Related entities to load when editing an egg grader.
    /// </summary>
    public static string[] EditIncludes =>
    [
        nameof(EggGrader.EggGraderType),
        nameof(EggGrader.PackingCenterLocation),
        nameof(EggGrader.LayingHouses),
        $"{nameof(EggGrader.LayingHouses)}.{nameof(EggGraderLayingHouse.Location)}",
        nameof(EggGrader.EggGraderEquipments),
        $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}",
        $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.Product)}",
        $"{nameof(EggGrader.EggGraderEquipments)}.{nameof(EggGraderEquipment.EggGraderEquipmentConsumables)}.{nameof(EggGraderEquipmentConsumable.UOM)}",
        nameof(EggGrader.EggGraderProductMappings),
        $"{nameof(EggGrader.EggGraderProductMappings)}.{nameof(EggGraderProductMapping.Product)}",
        $"{nameof(EggGrader.EggGraderProductMappings)}.{nameof(EggGraderProductMapping.EggGraderProduct)}",
    ];
}
