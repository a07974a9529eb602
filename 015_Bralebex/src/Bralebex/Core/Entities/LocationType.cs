namespace Bralebex.Core.Entities;

/// <summary>
/// Kind of a location (egg production site, packing centre, warehouse, ...). Root types sit at the
/// top of the location tree and need no parent.
/// </summary>
public class LocationType : BaseDbEntity
{
    /// <summary>
    /// Fixed ids of the built-in types; they must match the stored rows.
    /// </summary>
    public static readonly Guid EggProductionSiteId = Guid.Parse("8F8DC112-66FA-4DE9-9F86-290B704BD524");
    public static readonly Guid PackingCentreId = Guid.Parse("00B7D1DA-10B9-4303-9B94-9C04D204954D");
    public static readonly Guid WarehouseId = Guid.Parse("25D67D21-D4B2-4985-91E8-582BD6BA338C");

    public string Name { get; set; } = string.Empty;
    public string Code { get; set; } = string.Empty;
    public bool IsSystem { get; set; }
    public bool IsRoot { get; set; }
    public bool ProducesEggs { get; set; }
    public bool HasStock { get; set; }

    public List<Location>? Locations { get; set; }
}
