using System;
using PolyType;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents the many-to-many relationship between PackSpec and the warehouse locations
/// it applies to.
/// </summary>
[GenerateShape]
public partial class PackSpecWarehouse : BaseDbEntity
{
    /// <summary>
    /// Foreign key to the parent pack spec.
    /// </summary>
    public Guid? PackSpecId { get; set; }

    /// <summary>
    /// Foreign key to the warehouse location.
    /// </summary>
    public Guid? LocationId { get; set; }

    // --- Navigation properties ---

    /// <summary>
    /// Navigation property to the parent pack spec.
    /// </summary>
    public PackSpec? PackSpec { get; set; }

    /// <summary>
    /// Navigation property to the warehouse location.
    /// </summary>
    public Location? Location { get; set; }
}
