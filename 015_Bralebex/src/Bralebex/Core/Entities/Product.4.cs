/*
 * Central product record. It is classified by type, grade, production system, defect, stock
 * tracking type and packaging material type, and it holds several UOMs: a base UOM plus default
 * purchase, default sales and operational ones. Flags control activity, quality control,
 * purchasing and selling. Five PropertyRequirement fields state how lot attributes (production
 * system, producer code, lay, production and best-before dates) are treated. The Has* properties
 * are derived from those fields. The lists link the product to BOMs, egg sizes, packagings,
 * suppliers, UOM conversions, handling unit types, pack specs, graders and per-location stock
 * settings.
 */
using Bralebex.Core.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bralebex.Core.Entities;

public class Product : BaseDbEntity
{
    /// <summary>
    /// Stored as a whole number of days; nothing here limits its range or sign.
    /// </summary>
    public int ExpirationDays { get; set; }

    public Guid? ProductTypeId { get; set; }

    public Guid? UOMId { get; set; }

    public Guid? EggGradeId { get; set; }

    public Guid? EggProductionSystemId { get; set; }

    public Guid? EggDefectId { get; set; }
    public Guid? StockTrackingTypeId { get; set; }

    public bool IsActive { get; set; }

    public bool HasQualityControl { get; set; }

    public bool CanBePurchased { get; set; }

    public bool CanBeSold { get; set; }

    public Guid? DefaultPurchaseUOMId { get; set; }
    public Guid? DefaultSalesUOMId { get; set; }
    public Guid? OperationalUOMId { get; set; }
    public Guid? PackagingMaterialTypeId { get; set; }

    /// <summary>
    /// These five requirement values each drive one of the Has* properties below; set them rather
    /// than the derived flags.
    /// </summary>
    public PropertyRequirement EggProductionSystemRequirement { get; set; }
    public PropertyRequirement EggProducerCodeRequirement { get; set; }
    public PropertyRequirement LayDateRequirement { get; set; }
    public PropertyRequirement ProductionDateRequirement { get; set; }
    public PropertyRequirement BestBeforeDateRequirement { get; set; }

    /// <summary>
    /// Reference, GTIN, Barcode and AltReference default to empty strings, not null.
    /// </summary>
    public string Reference { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public string GTIN { get; set; } = string.Empty;

    public string Barcode { get; set; } = string.Empty;

    public string AltReference { get; set; } = string.Empty;

    public ProductType? ProductType { get; set; }

    public UOM? UOM { get; set; }

    public EggGrade? EggGrade { get; set; }

    public EggProductionSystem? EggProductionSystem { get; set; }

    public EggDefect? EggDefect { get; set; }
    public StockTrackingType? StockTrackingType { get; set; }

    public UOM? DefaultPurchaseUOM { get; set; }
    public UOM? DefaultSalesUOM { get; set; }
    public UOM? OperationalUOM { get; set; }
    public PackagingMaterialType? PackagingMaterialType { get; set; }

    public List<BOM>? BOMs { get; set; }
    public List<ProductEggSizeMapping>? ProductEggSizeMappings { get; set; }
    public List<ProductPackaging>? ProductPackagings { get; set; }
    public List<ProductSupplier>? ProductSuppliers { get; set; }
    public List<ProductUom>? ProductUoms { get; set; }
    public List<ProductHandlingUnitTypeMapping>? ProductHandlingUnitTypeMappings { get; set; }
    public List<PackSpecProduct>? PackSpecProducts { get; set; }
    public List<EggGraderProductMapping>? EggGraderProductMappings { get; set; }
    public List<ProductLocationStockSetting>? ProductLocationStockSettings { get; set; }

    /// <summary>
    /// Derived properties are NotMapped, so they are never stored and cannot be queried in the
    /// database. Each is false only when its requirement is Disabled; any other PropertyRequirement
    /// value makes it true.
    /// </summary>
    [NotMapped]
    public bool HasEggProductionSystem =>
        EggProductionSystemRequirement != PropertyRequirement.Disabled;

    [NotMapped]
    public bool HasEggProducerCode =>
        EggProducerCodeRequirement != PropertyRequirement.Disabled;

    [NotMapped]
    public bool HasLayDate =>
        LayDateRequirement != PropertyRequirement.Disabled;

    [NotMapped]
    public bool HasProductionDate =>
        ProductionDateRequirement != PropertyRequirement.Disabled;

    [NotMapped]
    public bool HasBestBeforeDate =>
        BestBeforeDateRequirement != PropertyRequirement.Disabled;
}
