/*
 * Describes how one status behaves for one document type. It sets whether the status is initial or
 * final, whether it allows editing, cancelling and selection, and which stock and flow directions
 * it moves. SortOrder ranks the mappings.
 */
using Bralebex.Core.Common;

namespace Bralebex.Core.Entities;

public class DocumentTypeDocumentStatusMapping : BaseDbEntity
{
    public Guid? DocumentTypeId { get; set; }
    public Guid? DocumentStatusId { get; set; }
    public bool IsInitial { get; set; }
    public bool IsFinal { get; set; }
    public bool AllowEdit { get; set; }
    public bool MovesStockOut { get; set; }
    public bool MovesStockIn { get; set; }
    public bool MovesOutgoing { get; set; }
    public bool MovesIncoming { get; set; }
    public bool CanBeCanceled { get; set; }
    public bool CanBeSelected { get; set; }
    public int SortOrder { get; set; }
    public DocumentStatus? DocumentStatus { get; set; }
}
