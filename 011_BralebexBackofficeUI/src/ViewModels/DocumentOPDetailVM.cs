using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a production order (OP document).
/// </summary>
public partial class DocumentOPDetailVM : DocumentDetailVM
{
    public DocumentOPDetailVM(Guid? documentId = null) : base(documentId)
    {
    }

    protected override Guid DocumentTypeId => DocumentType.OPId;

    protected override DocumentLineType NewLineType => DocumentLineType.Component;

    /// <summary>
    /// The reference typed in the by-product box.
    /// </summary>
    [ObservableProperty]
    private string byproductReference = string.Empty;

    /// <summary>
    /// Enters a by-product line of its own for the reference typed in the by-product box, checked
    /// the same way as a component reference, and empties the box; the other lines stay as they
    /// are. The box keeps a reference that no product has.
    /// </summary>
    public async Task<bool> OnByproductReferenceLostFocus()
    {
        var reference = ByproductReference;
        if (string.IsNullOrWhiteSpace(reference))
            return true;

        ByproductReference = string.Empty;
        if (await AddLineAsync(reference, DocumentLineType.ByProduct))
            return true;

        ByproductReference = reference;
        return false;
    }
}
