/*
 * Builds a shipping document for the terminal by passing the EX document type code to the base
 * class, along with an optional existing document id and an optional origin document id. A new
 * document ships from the terminal's location. It takes the customer, delivery address, customer
 * reference and promised date from the origin order when that order has them. Saving is refused
 * without a customer, before the base checks run.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Models;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Shipping of finished product (EX) at the terminal: the goods of a customer order (EC) are read
/// out of the terminal's location.
/// </summary>
public partial class DocumentEXDetailViewModel : DocumentDetailViewModelBase
{
    public DocumentEXDetailViewModel(Guid? documentId = null, Guid? fromDocumentId = null)
        : base(documentId, fromDocumentId, DocumentType.EXCode)
    {
    }

    /// <summary>
    /// False, since the goods go out of the location rather than into it.
    /// </summary>
    protected override bool IsIncoming => false;

    protected override void ConfigureNewDocument(DocumentModel documentModel, Document? originDocument)
    {
        documentModel.OriginLocation = _terminal.Location;
        if (originDocument?.Customer != null)
        {
            documentModel.Customer = new CustomerModel(originDocument.Customer);
        }

        if (originDocument?.DeliveryCustomerAddress != null)
        {
            documentModel.DeliveryCustomerAddress = new CustomerAddressModel(originDocument.DeliveryCustomerAddress);
        }

        // With no origin document, the reference becomes empty text and the promised date stays
        // null.
        documentModel.CustomerDocumentReference = originDocument?.CustomerDocumentReference ?? string.Empty;
        documentModel.PromisedDeliveryDate = originDocument?.PromisedDeliveryDate;
    }

    protected override bool Validate()
    {
        if (DocumentModel!.Customer == null)
        {
            _messageDialogService.Show("Cliente inválido ou vazio", "Erro Validação");
            return false;
        }

        return base.Validate();
    }
}
