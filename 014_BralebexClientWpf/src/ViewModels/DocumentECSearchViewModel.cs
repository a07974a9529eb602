using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Lists the confirmed customer orders (EC), newest first, of one customer or of all customers,
/// and closes with the chosen order.
/// </summary>
public partial class DocumentECSearchViewModel : SearchViewModelBase<Document>
{
    private readonly IDocumentService _documentService;

    private readonly Customer? _customer;

    public DocumentECSearchViewModel(Customer? customer = null)
    {
        // The sync keeps the confirmed orders in the terminal's database, where the preview and
        // the shipping read them too.
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();

        _customer = customer;

        RefreshOnChanges<Document>();

        _ = RefreshItemsAsync();
    }

    protected override async Task<IEnumerable<Document>> LoadItemsAsync()
    {
        // The customer and its delivery address are loaded because the list shows their names.
        string[] includes = [nameof(Document.Customer), nameof(Document.DeliveryCustomerAddress)];
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.ECId,
            DocumentStatusIds = [DocumentStatus.ConfirmedId],
            CustomerId = _customer?.Id,
        };

        var documents = await _documentService.GetAllAsync(SearchQuery, filter, includes);
        return documents.OrderByDescending(d => d.CreatedAt);
    }

    protected override object GetKey(Document item) => item.Id;
}
