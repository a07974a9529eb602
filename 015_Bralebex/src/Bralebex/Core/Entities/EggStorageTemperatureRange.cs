using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents a temperature range defined for egg storage, linked to a dispatch location, with a temperature value and unit, and its validity period.
/// </summary>
[SupportedOSPlatform("android26.0")]
[SupportedOSPlatform("browser")]
[SupportedOSPlatform("windows10.0.17763.0")]
public sealed partial class EggStorageTemperatureRange : BaseDbEntity, ISoftDeletable
{
    /// <summary>
    /// Gets or sets the identifier of the dispatch location associated with this temperature range.
    /// </summary>
    public Guid? DispatchLocationId { get; set; }

    /// <summary>
    /// Gets or sets the temperature value for this entry.
    /// </summary>
    public decimal Temperature { get; set; }

    /// <summary>
    /// Gets or sets the identifier of the temperature unit associated with this temperature range.
    /// </summary>
    public Guid? TemperatureUOMId { get; set; }

    /// <summary>
    /// Gets or sets the validity start date of this temperature range.
    /// </summary>
    public DateTime ValidityDate { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this temperature range has been logically deleted.
    /// </summary>
    public bool IsDeleted { get; set; }

    /// <summary>
    /// Gets or sets the dispatch location associated with this temperature range.
    /// </summary>
    public DispatchLocation? DispatchLocation { get; set; }

    /// <summary>
    /// Gets or sets the temperature unit associated with this temperature range.
    /// </summary>
    public UOM? TemperatureUOM { get; set; }
}
