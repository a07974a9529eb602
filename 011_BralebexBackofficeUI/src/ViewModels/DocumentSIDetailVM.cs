using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a stock inventory (SI document).
/// </summary>
public partial class DocumentSIDetailVM : DocumentDetailVM
{
    public DocumentSIDetailVM(Guid? documentId = null) : base(documentId)
    {
    }

    protected override Guid DocumentTypeId => DocumentType.SIId;
}
