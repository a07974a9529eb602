using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a customer return (CE document).
/// </summary>
public partial class DocumentCEDetailVM : DocumentDetailVM
{
    public DocumentCEDetailVM(Guid? documentId = null) : base(documentId)
    {
    }

    protected override Guid DocumentTypeId => DocumentType.CEId;
}
