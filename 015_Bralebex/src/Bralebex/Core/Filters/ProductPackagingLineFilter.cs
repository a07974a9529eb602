using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Filters;

/// <summary>
/// Represents filter criteria used to query product packaging lines.
/// </summary>
public partial class ProductPackagingLineFilter
{
    /// <summary>
    /// Gets or sets the identifier of the product packaging whose lines should be retrieved.
    /// </summary>
    public Guid? ProductPackagingId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether deleted lines should be retrieved.
    /// </summary>
    public bool IsDeleted { get; set; }
}
