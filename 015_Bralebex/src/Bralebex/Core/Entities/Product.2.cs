using System.Linq.Expressions;
using Bralebex.Core.Builders;
using Bralebex.Core.Enums;
using Bralebex.Core.Extensions;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents a product (item) in the mobile warehouse system.
/// </summary>
public class Product : BaseSearchableDbEntity
{
    /// <summary>
    /// Returns a new instance on every access, so a caller that edits the placeholder never changes
    /// what the next caller gets. It is inactive, has no reference and leaves every lookup id null,
    /// which keeps it out of active listings. Its GTIN is not set and stays null.
    /// </summary>
    public static Product DefaultProduct => new Product
    {
        Reference = "",
        Name = "Select a product...",
        ExpirationDays = 0,
        ProductTypeId = null,
        UOMId = null,
        EggGradeId = null,
        EggProductionSystemId = null,
        EggDefectId = null,
        StockTrackingTypeId = null,
        HasQualityControl = false,
        CanBePurchased = false,
        CanBeSold = false,
        DefaultPurchaseUOMId = null,
        DefaultSalesUOMId = null,
        OperationalUOMId = null,
        PackagingMaterialTypeId = null,
        EggProductionSystemRequirement = PropertyRequirement.Optional,
        EggProducerCodeRequirement = PropertyRequirement.Optional,
        LayDateRequirement = PropertyRequirement.Optional,
        ProductionDateRequirement = PropertyRequirement.Optional,
        BestBeforeDateRequirement = PropertyRequirement.Optional,
        Barcode = "",
        AltReference = "",
        IsActive = false,
        IsDeleted = false
    };


    /// <summary>
    /// Unique product code/reference.
    /// </summary>
    public string Reference
    {
        // The null! initialiser only satisfies nullable analysis. The value stays null until
        // assigned, so any code that builds a Product outside DefaultProduct must set it.
        get; set;
    } = null!;

    /// <summary>
    /// Product name.
    /// </summary>
    public string Name
    {
        get; set;
    } = null!;

    /// <summary>
    /// Optional GTIN (Global Trade Item Number) for the product.
    /// </summary>
    public string GTIN
    {
        // Unlike Barcode and AltReference, DefaultProduct does not assign this. Code that reads
        // GTIN from the placeholder will get null, not an empty string.
        get; set;
    } = null!;

    /// <summary>
    /// Suggested number of days the product can be stored before expiration.
    /// </summary>
    public int ExpirationDays
    {
        get; set;
    }

    // === NAVIGATION FOR < Product ==
    
    /// <summary>
    /// Bill of Materials entries where this product is the parent.
    /// </summary>
    public List<BOM>? BOMs { get; set; }

    /// <summary>
    /// Reverse navigation: Defines which egg sizes can result from this raw egg product after grading.
    /// </summary>
    public List<ProductEggSizeMapping>? ProductEggSizeMappings { get; set; }

    /// <summary>
    /// Defines a packaging unit composition for this product.
    /// </summary>
    public List<ProductPackaging>? ProductPackagings { get; set; }

    /// <summary>
    /// Suppliers associated with this product.
    /// </summary>
    public List<ProductSupplier>? ProductSuppliers { get; set; }

    /// <summary>
    /// Defines conversion factors between different units of measure for this product.
    /// </summary>
    public List<ProductUom>? ProductUoms { get; set; }

    /// <summary>
    /// Required handling unit types for this product.
    /// </summary>
    public List<ProductHandlingUnitTypeMapping>? ProductHandlingUnitTypeMappings { get; set; }

    /// <summary>
    /// Pack specifications that include this product.
    /// </summary>
    public List<PackSpecProduct>? PackSpecProducts { get; set; }

    /// <summary>
    /// Mapping rows between egg graders and this product. Like the other collections, it may be
    /// null.
    /// </summary>
    public List<EggGraderProductMapping>? EggGraderProductMappings { get; set; }

    /// <summary>
    /// Product-specific stock restrictions per location.
    /// </summary>
    public List<ProductLocationStockSetting>? ProductLocationStockSettings { get; set; }
    
    // === IS NULLABLE ===

    /// <summary>
    /// Product Type ID.
    /// </summary>
    public Guid? ProductTypeId { get; set; }

    /// <summary>
    /// UOM
    /// </summary>
    public Guid? UOMId { get; set; }
    
    /// <summary>
    /// Egg Grade ID.
    /// </summary>
    public Guid? EggGradeId { get; set; }
    
    /// <summary>
    /// Egg Production System ID.
    /// </summary>
    public Guid? EggProductionSystemId { get; set; }
    
    /// <summary>
    /// Egg Defect ID.
    /// </summary>
    public Guid? EggDefectId { get; set; }
    
    /// <summary>
    /// Stock Tracking Type ID.
    /// </summary>
    public Guid? StockTrackingTypeId { get; set; }
    
    // === BOOLEAN ===

    /// <summary>
    /// Indicates whether the product is currently active.
    /// </summary>
    public bool IsActive
    {
        get; set;
    }

    /// <summary>
    /// Indicates whether the product requires quality control checks.
    /// </summary>
    public bool HasQualityControl
    {
        get; set;
    }

    /// <summary>
    /// Indicates whether the Product can be Purchased
    /// </summary>
    public bool CanBePurchased
    {
        get; set;
    }

    /// <summary>
    /// Indicates whether the Product can be Sold
    /// </summary>
    public bool CanBeSold
    {
        get; set;
    }

    // === UOM
    /// <summary>
    /// Default UOM for purchasing
    /// </summary>
    public Guid? DefaultPurchaseUOMId { get; set; }

    /// <summary>
    /// Default UOM for sales
    /// </summary>
    public Guid? DefaultSalesUOMId { get; set; }

    /// <summary>
    /// Third UOM slot, alongside the purchase and sales defaults. It is backed by the
    /// OperationalUOM navigation below.
    /// </summary>
    public Guid? OperationalUOMId { get; set; }

    // === PACKAGING MATERIAL
    /// <summary>
    /// Default Packaging Material Type Id
    /// </summary>
    public Guid? PackagingMaterialTypeId { get; set; }

    // === BARCODE  ===
    public string Barcode { get; set; } = null!;

    /// <summary>
    /// Like Barcode, this is non-null only by contract. DefaultProduct sets it to an empty string.
    /// </summary>
    public string AltReference { get; set; } = null!;

    // === REQUIREMENTS (FOR MANUAL OVERRIDE OF EGG PRODUCT TO ENFORCE, DEFAULT IS OPTIONAL)
    
    /// <summary>
    /// Optional field, have to track where was the rawegg produced in the first place.
    /// </summary>
    public PropertyRequirement EggProductionSystemRequirement { get; set; } 

    /// <summary>
    /// Optional field, have to track what was the producer code when it was created
    /// </summary>
    public PropertyRequirement EggProducerCodeRequirement { get; set; } 

    /// <summary>
    /// Often required to track when the egg was laid
    /// </summary>
    public PropertyRequirement LayDateRequirement { get; set; } 

    /// <summary>
    /// Often required to track when when an egg product was processed
    /// </summary>
    public PropertyRequirement ProductionDateRequirement { get; set; } 

    /// <summary>
    /// Often required to track when will when an egg product expire
    /// </summary>
    public PropertyRequirement BestBeforeDateRequirement { get; set; } 

    // === NAVIGATION ===
    /// <summary>
    /// Reference to the associated product type entity.
    /// </summary>
    public ProductType? ProductType { get; set; }

    /// <summary>
    /// Default unit of measure for this product.
    /// </summary>
    public UOM? UOM { get; set; }
    
    /// <summary>
    /// Egg grade classification (for egg products).
    /// </summary>
    public EggGrade? EggGrade { get; set; }

    /// <summary>
    /// Production system classification (for egg products).
    /// </summary>
    public EggProductionSystem? EggProductionSystem { get; set; }

    public EggDefect? EggDefect { get; set; }

    /// <summary>
    /// Stock tracking type determining how lot/expiry data is handled.
    /// </summary>
    public StockTrackingType? StockTrackingType { get; set; }

    /// <summary>
    /// Default UOM for purchasing
    /// </summary>
    public UOM? DefaultPurchaseUOM { get; set; }

    /// <summary>
    /// Default UOM for sales
    /// </summary>
    public UOM? DefaultSalesUOM { get; set; }

    public UOM? OperationalUOM { get; set; }

    /// <summary>
    /// Default Packaging Material Type
    /// </summary>
    public PackagingMaterialType? PackagingMaterialType { get; set; }

    /// <summary>
    /// The attribute names the compiled delegate field as a string. Using nameof keeps the two in
    /// step if the field is renamed.
    /// </summary>
    [Expr(nameof(HasEggProductionSystemCompiled))]
    public bool HasEggProductionSystem => HasEggProductionSystemCompiled(this);
    
    /// <summary>
    /// Built once per type, on first use, and shared by every instance. The property then calls the
    /// delegate and does not rebuild the expression. It is true exactly when EggProductionSystemId
    /// is set.
    /// </summary>
    static readonly Func<Product, bool> HasEggProductionSystemCompiled =
        ExprBuilder.Build<Product, bool>(p =>
            p.EggProductionSystemId != null);
 

    [Expr(nameof(HasEggProducerCodeCompiled))]
    public bool HasEggProducerCode => HasEggProducerCodeCompiled(this);
    
    static readonly Func<Product, bool> HasEggProducerCodeCompiled =
        ExprBuilder.Build<Product, bool>(p =>
            p.EggProductionSystemId != null);
 
    /// <summary>
    /// True whenever EggGradeId is set, whatever LayDateRequirement says. A product with no grade
    /// reports false even if the requirement is not Optional.
    /// </summary>
    [Expr(nameof(HasLayDateCompiled))]
    public bool HasLayDate => HasLayDateCompiled(this);
    
    static readonly Func<Product, bool> HasLayDateCompiled =
        ExprBuilder.Build<Product, bool>(p =>
            p.EggGradeId != null);
 

    /// <summary>
    /// Same test as HasLayDate: it depends only on EggGradeId, not on ProductionDateRequirement.
    /// </summary>
    [Expr(nameof(HasProductionDateCompiled))]
    public bool HasProductionDate => HasProductionDateCompiled(this);
    
    static readonly Func<Product, bool> HasProductionDateCompiled =
        ExprBuilder.Build<Product, bool>(p =>
            p.EggGradeId != null);
 
    /// <summary>
    /// Same test again: it depends only on EggGradeId. Changing the condition here does not affect
    /// HasLayDate or HasProductionDate, because each has its own delegate.
    /// </summary>
    [Expr(nameof(HasBestBeforeDateCompiled))]
    public bool HasBestBeforeDate => HasBestBeforeDateCompiled(this);
    
    static readonly Func<Product, bool> HasBestBeforeDateCompiled =
        ExprBuilder.Build<Product, bool>(p =>
            p.EggGradeId != null);
}
