using Bralebex.Core.Entities;
using Bralebex.Core.Models;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// CE document at the terminal: stock read from the terminal's location is booked back into the
/// same location under the document.
/// </summary>
public partial class DocumentCEDetailViewModel : DocumentDetailViewModelBase
{
    public DocumentCEDetailViewModel(Guid? documentId = null, Guid? fromDocumentId = null)
        : base(documentId, fromDocumentId, DocumentType.CECode)
    {
    }

    protected override bool IsIncoming => false;

    protected override void ConfigureNewDocument(DocumentModel documentModel, Document? originDocument)
    {
        documentModel.OriginLocation = _terminal.Location;
        documentModel.DestinationLocation = _terminal.Location;
    }
}
