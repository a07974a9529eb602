using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a collection (RF document).
/// </summary>
public partial class DocumentRFDetailVM : DocumentDetailVM
{
    public DocumentRFDetailVM(Guid? documentId = null) : base(documentId)
    {
    }

    protected override Guid DocumentTypeId => DocumentType.RFId;
}
