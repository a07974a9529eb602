using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a stock movement (MS document).
/// </summary>
public partial class DocumentMSDetailVM : DocumentDetailVM
{
    public DocumentMSDetailVM(Guid? documentId = null) : base(documentId)
    {
    }

    protected override Guid DocumentTypeId => DocumentType.MSId;
}
