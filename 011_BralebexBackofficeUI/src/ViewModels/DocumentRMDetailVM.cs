using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a raw material receipt (RM document); its lines can be taken from a physical
/// receipt (RF) of its supplier, and a stored receipt's goods can be returned to the supplier.
/// </summary>
public partial class DocumentRMDetailVM : DocumentDetailVM
{
    public DocumentRMDetailVM(Guid? documentId = null) : base(documentId)
    {
    }

    protected override Guid DocumentTypeId => DocumentType.RMId;

    /// <summary>
    /// Adds the lines of a physical receipt (RF) of the receipt's supplier and series.
    /// </summary>
    [RelayCommand]
    public async Task ImportReceipt()
    {
        if (Document.SeriesId is not Guid seriesId || Document.SupplierId is not Guid supplierId)
        {
            _messageDialogService.ShowError("Escolha o fornecedor do documento.", "Receção física");
            return;
        }

        await AddLinesFromAsync(preSelected =>
        {
            var window = new DocumentRFSearchWindow(seriesId, supplierId, preSelected) { Owner = Window };
            return window.ShowDialog() == true ? window.Result : null;
        });
    }

    /// <summary>
    /// Returns goods of this stored receipt to its supplier.
    /// </summary>
    [RelayCommand]
    public void Return()
    {
        if (!IsNew)
            new DocumentRMReturnDialog(Document) { Owner = Window }.ShowDialog();
    }
}
