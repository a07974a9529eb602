/*
 * Audit row for one document status transition. It holds the old and new status ids with their
 * navigations, when the change happened and the optional user who made it.
 */
using Bralebex.Core.Common;

namespace Bralebex.Core.Entities;

public class DocumentStatusChange : BaseDbEntity
{
    public Guid? DocumentId { get; set; }
    public Guid? OldDocumentStatusId { get; set; }
    public Guid? NewDocumentStatusId { get; set; }
    public DateTime ChangedAt { get; set; }
    public Guid? ChangedByUserId { get; set; }
    public DocumentStatus? OldDocumentStatus { get; set; }
    public DocumentStatus? NewDocumentStatus { get; set; }

}
