/*
 * Lets the user pick a confirmed document of the RFId document type, limited to the given Supplier
 * when one is passed, and returns that document's entity as the dialog result. The table pulls
 * rows through ServerReload. SelectedRowClassFunc highlights the row that matches
 * selectedDocument. Confirm closes the dialog only after a row has been chosen.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Bralebex.Server.Web.Dialogs;

public partial class DocumentRMSearchDialog
{
    [CascadingParameter] private IMudDialogInstance MudDialog { get; set; } = default!;

    [Parameter] public Supplier? Supplier { get; set; }

    [Inject] private ISeriesService SeriesService { get; set; }
    [Inject] private ISupplierService SupplierService { get; set; }
    [Inject] private IDocumentTypeService DocumentTypeService { get; set; }
    [Inject] private IDocumentService DocumentService { get; set; }

    public List<DocumentModel> items { get; set; } = new List<DocumentModel>();
    public DocumentModel? selectedDocument { get; set; } = null;

    /// <summary>
    /// Fetches every matching document on each call, sorts them newest first and pages in memory,
    /// so TotalItems is the full match count.
    /// </summary>
    private async Task<TableData<DocumentModel>> ServerReload(TableState state, CancellationToken token)
    {
        var includes = new string[] 
        { 
            nameof(Document.Supplier)
        };

        // SupplierId stays null when no Supplier parameter was given.
        var filter = new DocumentFilter()
        {
            DocumentTypeId = DocumentType.RFId,
            DocumentStatusIds = new List<Guid>(1)
            {
                DocumentStatus.ConfirmedId
            },
            SupplierId = Supplier?.Id
        };

        var findedItems = (await DocumentService.GetAllAsync(null, filter, includes))
            .OrderByDescending(x => x.CreatedAt)
            .ToList();

        var total = findedItems.Count();

        // For example, Page 2 with PageSize 10 skips 20 rows and returns rows 21 to 30 of the
        // sorted list.
        var orderedItems = findedItems
            .Skip(state.Page * state.PageSize)
            .Take(state.PageSize)
            .ToArray();

        return new TableData<DocumentModel>
        {
            TotalItems  = total,
            Items       = orderedItems.Select(i => new DocumentModel(i))
        };
    }

    private string SelectedRowClassFunc(DocumentModel element, int rowNumber)
    {
        // Compares by Id, so the row still matches when the table holds a different DocumentModel
        // instance for the same document.
        if (selectedDocument != null && selectedDocument.Id == element.Id)
            return "selected";
        else
            return string.Empty;
    }

    private void Cancel() => MudDialog.Close();

    private void Confirm()
    {
        // With nothing selected the click is ignored and the dialog stays open.
        if (selectedDocument == null)
            return;

        MudDialog.Close(DialogResult.Ok(selectedDocument.GetEntity()));
    }
}
