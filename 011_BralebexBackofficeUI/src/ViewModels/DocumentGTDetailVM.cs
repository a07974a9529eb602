using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a transport guide (GT document).
/// </summary>
public partial class DocumentGTDetailVM : DocumentDetailVM
{
    public DocumentGTDetailVM(Guid? documentId = null) : base(documentId)
    {
    }

    protected override Guid DocumentTypeId => DocumentType.GTId;
}
