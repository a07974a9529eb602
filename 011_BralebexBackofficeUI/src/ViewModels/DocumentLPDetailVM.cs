using Bralebex.Core.Entities;
using Bralebex.Core.Enums;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a production lot (LP document).
/// </summary>
public partial class DocumentLPDetailVM : DocumentDetailVM
{
    public DocumentLPDetailVM(Guid? documentId = null) : base(documentId)
    {
    }

    protected override Guid DocumentTypeId => DocumentType.LPId;

    protected override DocumentLineType NewLineType => DocumentLineType.Component;

    /// <summary>
    /// Checks the by-product reference typed in the selected line, the same way as a component
    /// reference, and marks the line as a by-product.
    /// </summary>
    public async Task<bool> OnByproductReferenceLostFocus()
    {
        if (!await OnReferenceLostFocus())
            return false;

        if (SelectedLine is not null && SelectedLine.ProductId is not null)
            SelectedLine.DocumentLineType = DocumentLineType.ByProduct;
        return true;
    }
}
