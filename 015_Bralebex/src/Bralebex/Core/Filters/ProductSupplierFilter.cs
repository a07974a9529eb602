using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Filters;

/// <summary>
/// Represents filter criteria used to query product suppliers.
/// </summary>
public partial class ProductSupplierFilter
{
    /// <summary>
    /// Gets or sets the product identifier to filter by.
    /// </summary>
    public Guid? ProductId { get; set; }

    /// <summary>
    /// Gets or sets the supplier identifier to filter by.
    /// </summary>
    public Guid? SupplierId { get; set; }

    /// <summary>
    /// Gets or sets the supplier reference to filter by.
    /// </summary>
    public string? SupplierReference { get; set; }

    /// <summary>
    /// Gets or sets the GTIN value to filter by.
    /// </summary>
    public string? GTIN { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to include deleted mappings in the query results.
    /// </summary>
    public bool IsDeleted { get; set; }
}
