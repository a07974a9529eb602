using Bralebex.Core.Common;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Filters;

/// <summary>
/// Represents filter criteria used to query product handling unit type mapping.
/// </summary>
public partial class ProductHandlingUnitTypeMappingFilter
{
    /// <summary>
    /// Gets or sets the product identifier to filter by.
    /// </summary>
    public Guid? ProductId { get; set; }

    /// <summary>
    /// Gets or sets the handling unit type identifier to filter by.
    /// </summary>
    public Guid? HandlingUnitTypeId { get; set; }
}
