using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a shipment (EX document).
/// </summary>
public partial class DocumentEXDetailVM : DocumentDetailVM
{
    public DocumentEXDetailVM(Guid? documentId = null) : base(documentId)
    {
    }

    protected override Guid DocumentTypeId => DocumentType.EXId;
}
