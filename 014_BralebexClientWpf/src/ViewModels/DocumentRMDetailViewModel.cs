using Bralebex.Core.Entities;
using Bralebex.Core.Models;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Receipt of material (RM) at the terminal: the supplier's goods, usually those of a physical
/// receipt (RF), are read into the terminal's location.
/// </summary>
public partial class DocumentRMDetailViewModel : DocumentDetailViewModelBase
{
    public DocumentRMDetailViewModel(Guid? documentId = null, Guid? fromDocumentId = null)
        : base(documentId, fromDocumentId, DocumentType.RMCode)
    {
    }

    protected override bool IsIncoming => true;

    protected override void ConfigureNewDocument(DocumentModel documentModel, Document? originDocument)
    {
        documentModel.DestinationLocation = _terminal.Location;
        documentModel.Supplier = originDocument?.Supplier;
        documentModel.SupplierDocumentReference = originDocument?.SupplierDocumentReference ?? string.Empty;
    }

    protected override bool Validate()
    {
        if (DocumentModel!.Supplier == null)
        {
            _messageDialogService.Show("Fornecedor inválido ou vazio", "Erro Validação");
            return false;
        }

        return base.Validate();
    }
}
