/*
 * Records one document status transition: the document, the old and new status ids, when it
 * happened and which user made it.
 */
using System;

namespace Bralebex.Core.Entities;

public class DocumentStatusChange : BaseEntity
{
    public Guid? DocumentId { get; set; }
    public Guid? OldDocumentStatusId { get; set; }
    public Guid? NewDocumentStatusId { get; set; }

    /// <summary>
    /// Not nullable, so every change carries a timestamp.
    /// </summary>
    public DateTime ChangedAt { get; set; }
    public Guid? ChangedByUserId { get; set; }

    #region Navigation Properties

    #nullable disable
#pragma warning disable CS8618
    public DocumentStatus OldDocumentStatus { get; set; }
    public DocumentStatus NewDocumentStatus { get; set; }
#pragma warning restore CS8618
    #nullable restore

    #endregion
}
