using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Lists the confirmed physical receipts of finished product (RF), newest first, of one supplier or
/// of all suppliers, as the scan terminal's RM search does, and closes with the chosen receipt.
/// </summary>
public partial class DocumentRFSearchViewModel : SearchViewModelBase<Document>
{
    private readonly IDocumentService _documentService;

    private readonly Supplier? _supplier;

    public DocumentRFSearchViewModel(Supplier? supplier = null)
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();

        _supplier = supplier;

        RefreshOnChanges<Document>();

        _ = RefreshItemsAsync();
    }

    protected override async Task<IEnumerable<Document>> LoadItemsAsync()
    {
        // The supplier is loaded because the list shows its name.
        string[] includes = [nameof(Document.Supplier)];
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.RFId,
            DocumentStatusIds = [DocumentStatus.ConfirmedId],
            SupplierId = _supplier?.Id,
        };

        var documents = await _documentService.GetAllAsync(SearchQuery, filter, includes);
        return documents.OrderByDescending(d => d.CreatedAt);
    }

    protected override object GetKey(Document item) => item.Id;
}
