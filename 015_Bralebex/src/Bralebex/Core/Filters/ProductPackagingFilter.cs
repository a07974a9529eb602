using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Filters;

/// <summary>
/// Represents filter criteria used to query product packagings.
/// </summary>
public partial class ProductPackagingFilter
{
    /// <summary>
    /// Gets or sets the identifier of the product whose packagings should be retrieved.
    /// </summary>
    public Guid? ProductId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether deleted packagings should be retrieved.
    /// </summary>
    public bool IsDeleted { get; set; }
}
