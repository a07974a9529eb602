/*
 * Pairs a document type with a status and carries per-pair flags for initial or final state,
 * editing, stock and flow movements, cancelation and selection, plus a sort order.
 */
using System;

namespace Bralebex.Core.Entities;

public class DocumentTypeDocumentStatusMapping : BaseEntity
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

    #region Navigation Properties
#nullable disable
#pragma warning disable CS8618
    /// <summary>
    /// Only the status gets a navigation object; the document type is linked by id alone.
    /// </summary>
    public DocumentStatus DocumentStatus { get; set; }
#pragma warning restore CS8618
#nullable enable
    #endregion
}
