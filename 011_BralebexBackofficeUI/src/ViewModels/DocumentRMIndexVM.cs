using System.Windows;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The list of raw material receipts (RM documents), optionally only those in one status.
/// </summary>
public partial class DocumentRMIndexVM : EntityIndexVM<Document>
{
    private readonly IDocumentService _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
    private readonly Guid? _documentStatusId;

    public DocumentRMIndexVM(Guid? documentStatusId = null)
    {
        _documentStatusId = documentStatusId;
        _ = Refresh();
    }

    protected override Task<PaginatedResult<Document>> GetPageAsync(int pageNumber, int pageSize, string search)
    {
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.RMId,
            DocumentStatusIds = _documentStatusId is Guid statusId ? [statusId] : null,
        };

        var orderCriteria = new List<OrderCriterion<Document>>
        {
            new(d => d.Date, SortDirection.Descending)
        };

        return _documentService.GetPaginatedAsync(pageNumber, pageSize, search, filter, orderCriteria,
            [nameof(Document.DocumentStatus), nameof(Document.Series)]);
    }

    protected override Window? CreateDetailWindow(Document? item) => new DocumentRMDetailWindow(item?.Id);

    /// <summary>
    /// Documents are not deleted from the list; they are cancelled in their own window, which
    /// this opens.
    /// </summary>
    protected override async Task<bool> DeleteItemAsync(Document item)
    {
        await Edit();
        return true;
    }
}
