/*
 * Product type lookup with a name, a code, an optional lot type, and an IsComponent flag. Seven
 * known types, from raw, graded, packaged and liquid egg to packing material, byproduct and
 * consumable, each have a code constant and a fixed Id. Code can therefore test a type without
 * loading it.
 */
using System;

namespace Bralebex.Core.Entities;

public class ProductType : BaseDbEntity
{
    public const string RawEggCode = "rawegg";
    public const string GradedEggCode = "gradedegg";
    public const string PackagedEggCode = "packagedegg";
    public const string PackingMaterialCode = "packingmaterial";
    public const string ByproductCode = "byproduct";
    public const string ConsumableCode = "consumable";
    public const string LiquidEggCode = "liquidegg";

    /// <summary>
    /// Some Id strings are upper case and some lower; Guid.Parse ignores case, so this does not
    /// change the values.
    /// </summary>
    public static readonly Guid RawEggId = Guid.Parse("8AF6E5E7-4258-42F0-9C67-4482518079D1");
    public static readonly Guid GradedEggId = Guid.Parse("0180263B-94CA-44C7-85F1-AF1890782E62");
    public static readonly Guid PackagedEggId = Guid.Parse("2e18a284-7d78-412f-b5a1-35433b4101a3");
    public static readonly Guid PackingMaterialId = Guid.Parse("3f2bc49f-006e-4e8e-a2f7-a600417f2c07");
    public static readonly Guid ByproductId = Guid.Parse("c61fd464-a81e-41a7-acf5-726619e7c56f");
    public static readonly Guid ConsumableId = Guid.Parse("168D0EDB-1E4D-47C1-B6CB-9CC76838EEC3");
    public static readonly Guid LiquidEggId = Guid.Parse("EB7F808E-A718-49F4-850E-C0E15661D5CF");
    public string Name { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;

    public Guid? LotTypeId { get; set; }

    public bool IsComponent { get; set; }

    public LotType? LotType { get; set; }
}
