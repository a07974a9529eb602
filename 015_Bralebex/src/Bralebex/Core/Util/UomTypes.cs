using Bralebex.Core.Enums;

namespace Bralebex.Core.Util;

/// <summary>
/// Names for the kinds of unit of measure.
/// </summary>
public static class UomTypes
{
    /// <summary>
    /// A unit of the global catalogue (kg, L, un, ...): it belongs to a category and has a factor
    /// to the category's reference unit. The other kind, a product unit, refers to a base unit.
    /// </summary>
    public const UomType BASE = UomType.Global;
}
