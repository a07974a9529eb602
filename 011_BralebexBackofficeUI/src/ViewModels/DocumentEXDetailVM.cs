using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a shipment (EX document); its lines can be taken from an open order of its
/// customer.
/// </summary>
public partial class DocumentEXDetailVM : DocumentDetailVM
{
    public DocumentEXDetailVM(Guid? documentId = null) : base(documentId)
    {
    }

    protected override Guid DocumentTypeId => DocumentType.EXId;

    /// <summary>
    /// Adds the lines of a customer order (EC) of the shipment's customer and series.
    /// </summary>
    [RelayCommand]
    public async Task ImportOrder()
    {
        if (Document.SeriesId is not Guid seriesId || Document.CustomerId is not Guid customerId)
        {
            _messageDialogService.ShowError("Escolha o cliente do documento.", "Encomenda");
            return;
        }

        await AddLinesFromAsync(preSelected =>
        {
            var window = new DocumentECSearchWindow(seriesId, customerId, preSelected) { Owner = Window };
            return window.ShowDialog() == true ? window.Result : null;
        });
    }
}
