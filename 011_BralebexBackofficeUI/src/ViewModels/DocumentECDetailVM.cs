using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a customer order (EC document).
/// </summary>
public partial class DocumentECDetailVM : DocumentDetailVM
{
    public DocumentECDetailVM(Guid? documentId = null) : base(documentId)
    {
    }

    protected override Guid DocumentTypeId => DocumentType.ECId;
}
