/*
 * Links a document to a production batch with a decimal quantity, keeping both foreign keys
 * alongside the matching navigation objects.
 */
using System;

namespace Bralebex.Core.Entities;

public class DocumentProductionBatch : BaseEntity
{
    public Guid? DocumentId { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public decimal Quantity { get; set; }

    /// <summary>
    /// Nullable, so it may stay unset.
    /// </summary>
    public DateTime? ProductionDocumentUpdatedAtBaseline { get; set; }

    #region Navigation Properties
    #nullable disable
#pragma warning disable CS8618
    public Document Document { get; set; }
    public ProductionBatch ProductionBatch { get; set; }
#pragma warning restore CS8618
    #nullable restore

    #endregion
}
