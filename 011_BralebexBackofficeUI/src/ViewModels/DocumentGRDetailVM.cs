using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a goods receipt (GR document).
/// </summary>
public partial class DocumentGRDetailVM : DocumentDetailVM
{
    public DocumentGRDetailVM(Guid? documentId = null) : base(documentId)
    {
    }

    protected override Guid DocumentTypeId => DocumentType.GRId;
}
