using System.ComponentModel.DataAnnotations.Schema;

namespace Bralebex.Core.Entities;

/// <summary>
/// Links a production document to a production batch with the quantity it contributes.
/// </summary>
public class DocumentProductionBatch : BaseDbEntity
{
    public Guid? DocumentId { get; set; }

    public Guid? ProductionBatchId { get; set; }

    /// <summary>
    /// Quantity this document contributes to the linked batch.
    /// </summary>
    public decimal Quantity { get; set; }

    public Document? Document { get; set; }

    public ProductionBatch? ProductionBatch { get; set; }

    /// <summary>
    /// Not mapped, so it is never saved and is lost on reload.
    /// </summary>
    [NotMapped]
    public DateTime? ProductionDocumentUpdatedAtBaseline { get; set; }
}
