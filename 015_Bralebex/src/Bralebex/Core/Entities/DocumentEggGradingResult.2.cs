using Bralebex.Core.Common;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bralebex.Core.Entities;

/// <summary>
/// Tally from grading for one document: egg count and mass for one producer site, egg size and
/// defect.
/// </summary>
public class DocumentEggGradingResult : BaseDbEntity
{
    
    public Guid? DocumentId { get; set; }
    public Guid? EggProducerSiteId { get; set; }
    public Guid? EggSizeId { get; set; }
    public Guid? EggDefectId { get; set; }
    /// <summary>
    /// Quantity counts eggs and MassKg is their weight in kilograms; both are kept, so neither is
    /// derived from the other here.
    /// </summary>
    public decimal Quantity { get; set; }
    public decimal MassKg { get; set; }
    public Document? Document { get; set; }
    public EggProducerSite? EggProducerSite { get; set; }
    public EggSize? EggSize { get; set; }
    public EggDefect? EggDefect { get; set; } 
}
