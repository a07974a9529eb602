using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Filters;

/// <summary>
/// Represents filter criteria used to query products.
/// </summary>
public partial class ProductFilter
{
    /// <summary>
    /// Gets or sets the product identifiers to include in the query.
    /// </summary>
    public List<Guid>? Ids { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the product is active.
    /// </summary>
    public bool? IsActive { get; set; }

    /// <summary>
    /// Gets or sets the product category identifier to include in the query.
    /// </summary>
    public Guid? CategoryId { get; set; }

    /// <summary>
    /// Gets or sets the list of egg category identifiers to include in the query.
    /// </summary>
    public List<Guid>? EggGradeIds { get; set; }

    /// <summary>
    /// Gets or sets the egg size identifiers of egg sizes to include or exclude in the query.
    /// </summary>
    public CollectionSetFilter<Guid>? EggSizeIdsFilter { get; set; }

    /// <summary>
    /// Gets or sets the egg quality defect identifier to include in the query.
    /// </summary>
    public Guid? EggDefectId { get; set; }

    /// <summary>
    /// Gets or sets the list of egg production system identifiers to include in the query.
    /// </summary>
    public List<Guid>? EggProductionSystemIds { get; set; }

    /// <summary>
    /// Gets or sets the list of product type identifiers to include in the query.
    /// </summary>
    public List<Guid>? ProductTypeIds { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether products with configured operational UOM should be included.
    /// </summary>
    public bool? HasOperationalUOM { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether products with BOM should be included.
    /// </summary>
    public bool? HasBOM { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether products with product packagings should be included.
    /// </summary>
    public bool? HasProductPackaging { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether products with GTIN should be included.
    /// </summary>
    public bool? HasGtin { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether products with stocks should be included.
    /// </summary>
    public bool? HasStock { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether products that can be purchased should be included.
    /// </summary>
    public bool? CanBePurchased { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether products that can be sold should be included.
    /// </summary>
    public bool? CanBeSold { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether products with defects should be included.
    /// </summary>
    public bool? HasDefect { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether products with minimum stock configuration should be included.
    /// </summary>
    public bool? HasMinimumStock { get; set; }

    /// <summary>
    /// Gets or sets the product identifiers to exclude from the query.
    /// </summary>
    public List<Guid>? ExcludedIds { get; set; }

    /// <summary>
    /// Gets or sets the mandatory product type identifier for created or edited products.
    /// </summary>
    public List<Guid>? BOMRequiredProductTypeIds { get; set; }
}
