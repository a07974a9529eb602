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
/// The list of DF documents (DF documents).
/// </summary>
public partial class DocumentDFIndexVM : EntityIndexVM<Document>
{
    private readonly IDocumentService _documentService = ServiceLocator.GetRequiredService<IDocumentService>();

    public DocumentDFIndexVM()
    {
        _ = Refresh();
    }

    protected override Task<PaginatedResult<Document>> GetPageAsync(int pageNumber, int pageSize, string search)
    {
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.DFId,
        };

        var orderCriteria = new List<OrderCriterion<Document>>
        {
            new(d => d.Date, SortDirection.Descending)
        };

        return _documentService.GetPaginatedAsync(pageNumber, pageSize, search, filter, orderCriteria,
            [nameof(Document.DocumentStatus), nameof(Document.Series)]);
    }

    public override bool CanAdd => false;

    /// <summary>
    /// A DF document moves stock from one location to others, so it is shown and posted in the
    /// stock movement window; DF documents are not created here.
    /// </summary>
    protected override Window? CreateDetailWindow(Document? item) => item is null ? null : new DocumentMSDetailWindow(item.Id);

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
