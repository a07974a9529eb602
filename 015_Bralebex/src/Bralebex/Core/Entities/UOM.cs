using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Enums;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents a unit of measure (e.g. kg, liter, m, pcs).
/// </summary>
public class UOM : ObservableObject
{
    /// <summary>
    /// Unique identifier for this UOM record.
    /// </summary>
    public Guid? Id { get; set; }

    /// <summary>
    /// The UOM category - determines how reference units and conversions work.
    /// </summary>
    public UomType UomType { get; set; } = UomType.Global;

    /// <summary>
    /// Human readable name, e.g. "Kilogram", "Litre".
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Abbreviation used in UI and reports, e.g. "kg", "L".
    /// </summary>
    public string? Abbreviation { get; set; }

    /// <summary>
    /// Identifier of the base unit this UOM derives from. Null means this UOM is the base itself.
    /// </summary>
    public Guid? BaseUomId { get; set; }

    /// <summary>
    /// Explicit UOM category identifier.
    /// All UOMs in the same category are convertible to one another.
    /// </summary>
    public Guid? CategoryId { get; set; }

    /// <summary>
    /// Conversion factor relative to the base unit.
    /// e.g. for g with base kg, factor = 0.001.
    /// </summary>
    public decimal Factor { get; set; } = 1;

    /// <summary>
    /// Whether this is the reference/base unit for its category.
    /// </summary>
    public bool IsReferenceUnit { get; set; }

    /// <summary>
    /// Whether this UOM is active and available for use.
    /// </summary>
    public bool IsActive { get; set; }

    /// <summary>
    /// Whether this is a system base unit that cannot be deleted (kg, L, cm, PCS, °C, etc.).
    /// </summary>
    public bool IsSystemBaseUnit { get; set; }

    /// <summary>
    /// Navigation property to the base UOM.
    /// </summary>
    public UOM? BaseUom { get; set; }

    /// <summary>
    /// Navigation property to the UOM category.
    /// </summary>
    public UOMCategory? Category { get; set; }
}
