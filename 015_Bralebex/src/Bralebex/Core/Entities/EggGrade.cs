/*
 * Describes an egg grade by code, name and description, and lists its related products through a
 * navigation collection.
 */
using System.Collections.Generic;

namespace Bralebex.Core.Entities;

public class EggGrade : BaseEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;

    #region Navigation Properties

    #nullable disable
#pragma warning disable CS8618
    public List<Product> Products { get; set; }
#pragma warning restore CS8618
    #nullable restore

    #endregion
}
