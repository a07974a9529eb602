using PolyType;

namespace Bralebex.Core.Filters;

/// <summary>
/// Represents a filter for "handling unit" entities.
/// </summary>
/// <remarks>
/// Allows filtering by series, handling unit identifier, and label code.
/// </remarks>
[GenerateShape]
public partial class HandlingUnitFilter
{
    /// <summary>
    /// Gets or sets the series identifier for filtering handling units.
    /// If not set, the filter will return all handling units regardless of series.
    /// </summary>
    public Guid? SeriesId { get; set; }

    /// <summary>
    /// Gets or sets the handling unit identifier for filtering handling units.
    /// If not set, the filter will return all handling units regardless of identifier.
    /// </summary>
    public string? HandlingUnitIdentifier { get; set; }

    /// <summary>
    /// Gets or sets the (series code + number) for searching handling units.
    /// </summary>
    public string? LabelCodeSearch { get; set; }
}
