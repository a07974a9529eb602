/*
 * Lists transport guides page by page, newest date first, through the document service with a
 * filter on the GT type. The constructor starts the first refresh, and a row that is opened or
 * deleted goes to the guide's detail window.
 */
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
/// The list of transport guides (GT documents).
/// </summary>
public partial class DocumentGTIndexVM : EntityIndexVM<Document>
{
    private readonly IDocumentService _documentService = ServiceLocator.GetRequiredService<IDocumentService>();

    public DocumentGTIndexVM()
    {
        _ = Refresh();
    }

    protected override Task<PaginatedResult<Document>> GetPageAsync(int pageNumber, int pageSize, string search)
    {
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.GTId,
        };

        var orderCriteria = new List<OrderCriterion<Document>>
        {
            new(d => d.Date, SortDirection.Descending)
        };

        // Each guide comes with its status and series loaded, alongside the search text and the
        // single sort criterion.
        return _documentService.GetPaginatedAsync(pageNumber, pageSize, search, filter, orderCriteria,
            [nameof(Document.DocumentStatus), nameof(Document.Series)]);
    }

    /// <summary>
    /// When there is no item, the window is given a null id.
    /// </summary>
    protected override Window? CreateDetailWindow(Document? item) => new DocumentGTDetailWindow(item?.Id);

    /// <summary>
    /// Documents are not deleted from the list; they are cancelled in their own window, which
    /// this opens.
    /// </summary>
    protected override async Task<bool> DeleteItemAsync(Document item)
    {
        // Edit is awaited, and true is returned whatever happened in it.
        await Edit();
        return true;
    }
}
