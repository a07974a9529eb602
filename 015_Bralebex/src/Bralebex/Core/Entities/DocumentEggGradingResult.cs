using PolyType;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents a grading batch registered as part of a main document.
/// </summary>
[GenerateShape]
public partial class DocumentEggGradingResult : BaseDbEntity
{
    /// <summary>
    /// Gets or sets the main document identifier.
    /// </summary>
    public Guid? DocumentId { get; set; }

    /// <summary>
    /// Gets or sets the producer site identifier.
    /// </summary>
    public Guid? EggProducerSiteId { get; set; }

    /// <summary>
    /// Gets or sets the egg size identifier.
    /// </summary>
    public Guid? EggSizeId { get; set; }

    /// <summary>
    /// Gets or sets the egg defect identifier.
    /// </summary>
    public Guid? EggDefectId { get; set; }

    /// <summary>
    /// Gets or sets the graded quantity.
    /// </summary>
    public decimal Quantity { get; set; }

    /// <summary>
    /// Gets or sets the measured mass in kilograms.
    /// </summary>
    public decimal MassKg { get; set; }

    /// <summary>
    /// Gets or sets the main document.
    /// </summary>
    public Document? Document { get; set; }

    /// <summary>
    /// Gets or sets the producer site related to this grading record.
    /// </summary>
    public EggProducerSite? EggProducerSite { get; set; }

    /// <summary>
    /// Gets or sets the egg size related to this grading record.
    /// </summary>
    public EggSize? EggSize { get; set; }

    /// <summary>
    /// Gets or sets the egg defect related to this grading record.
    /// </summary>
    public EggDefect? EggDefect { get; set; }
}
