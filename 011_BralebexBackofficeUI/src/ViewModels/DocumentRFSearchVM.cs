using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Picks a confirmed physical receipt (RF) of the supplier, as the scan terminal's RM search lists them; the series is the
/// importing receipt's. Documents already chosen (the keys of the pre-selected ids, with the lines chosen from each) are left out of
/// the list.
/// </summary>
public partial class DocumentRFSearchVM : EntitySearchVM<Document>
{
    private readonly IDocumentService _documentService;

    public Guid SeriesId { get; }
    public Guid SupplierId { get; }
    public Dictionary<Guid, List<Guid>> PreSelectedIds { get; }

    public DocumentRFSearchVM(IDocumentService documentService, Guid seriesId, Guid supplierId, Dictionary<Guid, List<Guid>> preSelectedIds)
    {
        _documentService = documentService;
        SeriesId = seriesId;
        SupplierId = supplierId;
        PreSelectedIds = preSelectedIds;
        _ = Refresh();
    }

    protected override async Task<PaginatedResult<Document>> GetPageAsync(int pageNumber, int pageSize, string search)
    {
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.RFId,
            SupplierId = SupplierId,
            DocumentStatusIds = [DocumentStatus.ConfirmedId]
        };

        // The documents already chosen are left out by the server, so every page is full.
        if (PreSelectedIds.Count > 0)
            filter.Ids = (await _documentService.GetAllAsync(filter: filter)).Select(d => d.Id!.Value).Except(PreSelectedIds.Keys).ToList();

        return await _documentService.GetPaginatedAsync(pageNumber, pageSize, search, filter, null,
            [nameof(Document.DocumentStatus), nameof(Document.DocumentLines)]);
    }
}
