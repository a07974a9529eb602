using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a raw material receipt (RM document).
/// </summary>
public partial class DocumentRMDetailVM : DocumentDetailVM
{
    public DocumentRMDetailVM(Guid? documentId = null) : base(documentId)
    {
    }

    protected override Guid DocumentTypeId => DocumentType.RMId;
}
