using System.ComponentModel.DataAnnotations;

using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents a sellable or purchasable product in the system.
/// </summary>
[SupportedOSPlatform("android26.0")]
[SupportedOSPlatform("browser")]
[SupportedOSPlatform("windows10.0.17763.0")]
public sealed partial class Product : BaseDbEntity, ISoftDeletable
{
    /// <summary>
    /// Gets or sets the unique product reference (SKU or internal code).
    /// </summary>
    [Required]
    [RegexMatch(AppRegexPattern.ReferenceCase)]
    [MaxLength(50)]
    public string Reference { get; set; } = null!;

    /// <summary>
    /// Gets or sets the display name of the product.
    /// </summary>
    [Required]
    [MaxLength(255)]
    public string Name { get; set; } = null!;

    /// <summary>
    /// Gets or sets the optional detailed description of the product.
    /// </summary>
    [MaxLength(2000)]
    public string? Description { get; set; }

    /// <summary>
    /// Gets or sets the GS1-128 86 February – 2017 compliant Global Trade Item Number (GTIN).
    /// </summary>
    [RegexMatch(AppRegexPattern.GTINCase)]
    [MaxLength(50)]
    public string? GTIN { get; set; }

    /// <summary>
    /// Gets or sets the additional non unique alternative reference or identifier for the product.
    /// </summary>
    [MinLength(1)]
    [MaxLength(50)]
    public string? AltReference { get; set; }

    /// <summary>
    /// Gets or sets an additional non unique alternative reference or identifier for the product.
    /// </summary>
    [MinLength(1)]
    [MaxLength(1)]
    public char? AltIndicator { get; set; }

    /// <summary>
    /// Gets or sets the product status.
    /// </summary>
    public ProductStatus Status { get; set; }

    /// <summary>
    /// Gets or sets an indication if the product is only valid for a certain period of time, perishable expiring, or NULL to be dynamically calculated
    /// from packaging usage analysis and customer/supplier orders and quantities.
    /// </summary>
    [Range(1, 30)]
    public byte? TraceabilityPeriodMinimumDays { get; set; }

    /// <summary>
    /// Gets or sets the user defined name of the first studied shelf life class of a product.
    /// </summary>
    [MaxLength(50)]
    public string? ClassA1Label { get; set; }

    /// <summary>
    /// Gets or sets the FIS threshold time for the studied shelf life class,
    /// indicating how many days before the estimated expiration the product leaves the warehouse,
    /// or NULL to be dynamically calculated from packaging usage analysis and customer orders and quantities.
    /// </summary>
    [Range(-9, -1)]
    public sbyte? ClassA1ThresholdTime { get; set; }

    /// <summary>
    /// Gets or sets the user defined name of the second studied shelf life class of a product.
    /// </summary>
    [MaxLength(50)]
    public string? ClassA2Label { get; set; }

    /// <summary>
    /// Gets or sets the FIS threshold time for the studied shelf life class,
    /// indicating how many days before the estimated expiration the product leaves the warehouse,
    /// or NULL to be dynamically calculated from packaging usage analysis and customer orders and quantities.
    /// </summary>
    [Range(-9, -1)]
    public sbyte? ClassA2ThresholdTime { get; set; }

    /// <summary>
    /// Gets or sets the user defined name of the third studied shelf life class of a product.
    /// </summary>
    [MaxLength(50)]
    public string? ClassA3Label { get; set; }

    /// <summary>
    /// Gets or sets the FIS threshold time for the studied shelf life class,
    /// indicating how many days before the estimated expiration the product leaves the warehouse,
    /// or NULL to be dynamically calculated from packaging usage analysis and customer orders and quantities.
    /// </summary>
    [Range(-9, -1)]
    public sbyte? ClassA3ThresholdTime { get; set; }

    /// <summary>
    /// Gets or sets the maximum allowed pressure in BAR (absolute) for pressure vessels or similar equipment, if defined.
    /// </summary>
    public decimal? MaximumPressure { get; set; }

    /// <summary>
    /// Gets or sets the minimum allowed temperature for storage in this location, if defined.
    /// </summary>
    public decimal? MinimumStorageTemperature { get; set; }

    /// <summary>
    /// Gets or sets the maximum allowed temperature for storage in this location, if defined.
    /// </summary>
    public decimal? MaximumStorageTemperature { get; set; }

    /// <summary>
    /// Gets or sets the identifier of the UOM for minimum and maximum storage temperatures.
    /// </summary>
    public Guid? StorageTemperatureUOMId { get; set; }

    /// <summary>
    /// Gets or sets an indication if the product is available for sales.
    /// </summary>
    public bool IsAvailableForSale { get; set; }

    /// <summary>
    /// Gets or sets an indication if the product is available for consumption in manufacturing orders.
    /// </summary>
    public bool IsAvailableForConsumption { get; set; }

    /// <summary>
    /// Gets or sets an indication if the product is available for production in manufacturing orders.
    /// </summary>
    public bool IsAvailableForProduction { get; set; }

    /// <summary>
    /// Gets or sets an indication if the product is random weight, indicating that each unit of packaging may have a different gross weight,
    /// requiring individual weighing to determine the net weight of the product at the time of operation.
    /// </summary>
    public bool IsRandomWeight { get; set; }

    /// <summary>
    /// Gets or sets an indication if the product is deleted.
    /// </summary>
    public bool IsDeleted { get; set; }

    /// <summary>
    /// Gets or sets the identifier of the product category.
    /// </summary>
    [Required]
    public Guid? ProductCategoryId { get; set; }

    /// <summary>
    /// Gets or sets the optional identifier of the egg quality defect.
    /// </summary>
    public Guid? EggDefectId { get; set; }

    /// <summary>
    /// Gets or sets the optional identifier of the egg grade.
    /// </summary>
    public Guid? EggGradeId { get; set; }

    /// <summary>
    /// Gets or sets the optional identifier of the egg maximum pressure unit of measure (UOM).
    /// </summary>
    public Guid? EggMaximumPressureUOMId { get; set; }

    /// <summary>
    /// Gets or sets the identifier of the product packaging type.
    /// </summary>
    public Guid? ProductTypeId { get; set; }

    /// <summary>
    /// Gets or sets the identifier of the operational unit of measure (UOM).
    /// </summary>
    public Guid? OperationalUOMId { get; set; }

    /// <summary>
    /// Gets or sets the identifier of the accounting unit of measure (UOM) for fixed assets.
    /// </summary>
    public Guid? FixedAssetAccountingUOMId { get; set; }

    /// <summary>
    /// Gets or sets the related product category.
    /// </summary>
    public ProductCategory? ProductCategory { get; set; }

    /// <summary>
    /// Gets or sets the related egg quality defect, if any.
    /// </summary>
    public EggDefect? EggDefect { get; set; }

    /// <summary>
    /// Gets or sets the related egg grade, if any.
    /// </summary>
    public EggGrade? EggGrade { get; set; }

    /// <summary>
    /// Gets or sets the related egg maximum pressure unit of measure, if any.
    /// </summary>
    public UOM? EggMaximumPressureUOM { get; set; }

    /// <summary>
    /// Gets or sets the related product packaging type.
    /// </summary>
    public ProductType? ProductType { get; set; }

    /// <summary>
    /// Gets or sets the related operational unit of measure.
    /// </summary>
    public UOM? OperationalUOM { get; set; }

    /// <summary>
    /// Gets or sets the related accounting unit of measure for fixed assets.
    /// </summary>
    public UOM? FixedAssetAccountingUOM { get; set; }

    /// <summary>
    /// Gets or sets the egg size mappings associated with this product.
    /// </summary>
    public List<ProductEggSizeMapping> ProductEggSizeMappings { get; set; } = [];

    /// <summary>
    /// Gets or sets the handling unit type mappings associated with this product.
    /// </summary>
    public List<ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMappings { get; set; } = [];

    /// <summary>
    /// Gets or sets the location-specific stock settings associated with this product.
    /// </summary>
    public List<ProductLocationStockSetting> ProductLocationStockSettings { get; set; } = [];

    /// <summary>
    /// Gets or sets the packaging definitions available for this product.
    /// </summary>
    public List<ProductPackaging> ProductPackagings { get; set; } = [];

    /// <summary>
    /// Gets or sets the bill of materials lines associated with this product as a component.
    /// </summary>
    public List<BOMLine> ProductBOMLines { get; set; } = [];

    /// <summary>
    /// Gets or sets the egg production system mappings associated with this product.
    /// </summary>
    public List<ProductEggProductionSystemMapping> ProductEggProductionSystemMappings { get; set; } = [];
}
