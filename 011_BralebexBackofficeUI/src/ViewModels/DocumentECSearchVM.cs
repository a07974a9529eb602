using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Picks an open or confirmed customer order (EC) of the customer in the series. Documents already chosen (the keys of the pre-selected ids, with the lines
/// chosen from each) are left out of the list.
/// </summary>
public partial class DocumentECSearchVM : EntitySearchVM<Document>
{
    private readonly IDocumentService _documentService;

    public Guid SeriesId { get; }
    public Guid CustomerId { get; }
    public Dictionary<Guid, List<Guid>> PreSelectedIds { get; }

    public DocumentECSearchVM(IDocumentService documentService, Guid seriesId, Guid customerId, Dictionary<Guid, List<Guid>> preSelectedIds)
    {
        _documentService = documentService;
        SeriesId = seriesId;
        CustomerId = customerId;
        PreSelectedIds = preSelectedIds;
        _ = Refresh();
    }

    protected override async Task<PaginatedResult<Document>> GetPageAsync(int pageNumber, int pageSize, string search)
    {
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.ECId,
            SeriesId = SeriesId,
            CustomerId = CustomerId,
            DocumentStatusIds = [DocumentStatus.OpenId, DocumentStatus.ConfirmedId, DocumentStatus.InProgressId]
        };

        // The documents already chosen are left out by the server, so every page is full.
        if (PreSelectedIds.Count > 0)
            filter.Ids = (await _documentService.GetAllAsync(filter: filter)).Select(d => d.Id!.Value).Except(PreSelectedIds.Keys).ToList();

        return await _documentService.GetPaginatedAsync(pageNumber, pageSize, search, filter, null,
            [nameof(Document.DocumentStatus), nameof(Document.DocumentLines)]);
    }
}
