/*
 * Describes a unit of measure that may point to a base unit and a category, with a decimal Factor,
 * a type and several flags.
 */
using Bralebex.Core.Enums;

namespace Bralebex.Core.Entities;
public class UOM : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    public string Abbreviation { get; set; } = string.Empty;
    public UomType UomType { get; set; }
    public Guid? CategoryId { get; set; }
    public Guid? BaseUomId { get; set; }
    public decimal Factor { get; set; }
    public bool IsReferenceUnit { get; set; }
    public bool IsActive { get; set; }
    public bool IsSystemBaseUnit { get; set; }

    public UOM BaseUom { get; set; }
    public UOMCategory Category { get; set; }

    /// <summary>
    /// Fixed Guid shared by all instances; being static readonly, it cannot be reassigned.
    /// </summary>
    public static readonly Guid BaseUnitId = new("4f36f3fe-f2b6-4e92-8e3f-cce7c21c05d1");
}
