namespace Bralebex.Core.Entities;

/// <summary>
/// One batch allocation for a document line; it may point back to the allocation it was copied
/// from.
/// </summary>
public class DocumentLineAllocation : BaseDbEntity
{
    public Guid? DocumentId { get; set; }
    public Guid? DocumentLineId { get; set; }
    public Guid? OriginDocumentLineAllocationId { get; set; }
    public Guid? ProductionBatchId { get; set; }
}
