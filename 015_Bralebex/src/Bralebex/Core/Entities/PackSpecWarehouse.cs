using System;
using PolyType;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents the many-to-many relationship between PackSpec and Warehouse,
/// mapping to the Glossary_PackSpec_Warehouse junction table.
/// </summary>
[GenerateShape]
public class PackSpecWarehouse
{
    /// <summary>
    /// Foreign key to the parent pack spec.
    /// </summary>
    public Guid PackSpecId { get; set; }

    /// <summary>
    /// Foreign key to the warehouse.
    /// </summary>
    public Guid WarehouseId { get; set; }

    // --- Navigation properties ---

    /// <summary>
    /// Navigation property to the parent pack spec.
    /// </summary>
    public PackSpec? PackSpec { get; set; }

    /// <summary>
    /// Navigation property to the warehouse.
    /// </summary>
    public Warehouse? Warehouse { get; set; }
}
