/*
 * Defines a document type by code and operation type, with flags for stock effect, in-transit
 * location use, activity, fixed and mobile terminal availability and backoffice creation, and
 * links it to statuses through mapping rows.
 */
using Bralebex.Core.Enums;
using Bralebex.Core.ValueObjects;
using System.Collections.Generic;

namespace Bralebex.Core.Entities;

public class DocumentType : BaseEntity
{
    public string Code { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public OperationTypeCode OperationTypeCode { get; set; }

    public bool AffectsStock { get; set; }
    public bool UsesInTransitLocation { get; set; }
    public bool IsActive { get; set; }

    public bool IsAvailableInFixedTerminal { get; set; }
    public bool IsAvailableInMobileTerminal { get; set; }

    public bool CanBeCreatedInBackoffice { get; set; }

    #region Navigation Properties

    #nullable disable
#pragma warning disable CS8618
    public List<DocumentTypeDocumentStatusMapping> DocumentTypeDocumentStatusMappings { get; set; }
    /// <summary>
    /// Init-only, so it can be assigned only during object initialization.
    /// </summary>
    public OperationType OperationType { get; init; }
#pragma warning restore CS8618
    #nullable restore

    #endregion
}
