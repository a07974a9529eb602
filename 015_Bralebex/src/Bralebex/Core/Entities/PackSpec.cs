using System;
using System.Collections.Generic;
using PolyType;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents a pack specification template defining how pallets should be built
/// for a specific warehouse and handling unit type combination.
/// </summary>
[GenerateShape]
public partial class PackSpec : BaseDbEntity
{
    /// <summary>
    /// Unique code identifier for the pack spec within the warehouse scope.
    /// </summary>
    public string Code { get; set; }

    /// <summary>
    /// Display name for the pack spec.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Foreign key to the handling unit type this spec applies to.
    /// Null means this spec applies to all handling unit types in the warehouse.
    /// </summary>
    public Guid? HandlingUnitTypeId { get; set; }

    /// <summary>
    /// Indicates whether this pack spec is active and available for use.
    /// </summary>
    public bool IsActive { get; set; }

    // --- Navigation properties ---

    /// <summary>
    /// Navigation property to the handling unit type this spec applies to.
    /// </summary>
    public HandlingUnitType? HandlingUnitType { get; set; }

    /// <summary>
    /// Collection of operation types this pack spec is valid for.
    /// </summary>
    public List<PackSpecOperationType> PackSpecOperationTypes { get; set; } = new();

    /// <summary>
    /// Collection of products this pack spec applies to.
    /// </summary>
    public List<PackSpecProduct> PackSpecProducts { get; set; } = new();

    /// <summary>
    /// Collection of levels (branches) that make up this pack spec.
    /// </summary>
    public List<PackSpecLevel> PackSpecLevels { get; set; } = new();

    /// <summary>
    /// Collection of warehouse assignments for this pack spec.
    /// </summary>
    public List<PackSpecWarehouse> PackSpecWarehouses { get; set; } = new();
}
