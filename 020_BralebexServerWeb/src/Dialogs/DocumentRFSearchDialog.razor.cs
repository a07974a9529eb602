/*
 * Shows a MudBlazor dialog that lists documents whose type has the Code "RF" and returns the one
 * the user picks. The table gets its rows from ServerReload. ServerReload looks up the RF document
 * type once, loads every matching document with its Supplier, and cuts out the requested page in
 * memory. Clicking a row sets selectedDocument, which marks the row as selected and enables the
 * Confirm button. Cancel closes the dialog without a document, and Confirm closes it with the
 * chosen document as an Ok result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Bralebex.Server.Web.Dialogs;

public class DocumentRFSearchDialog : ComponentBase
{
    [Inject]
    ISeriesService SeriesService { get; set; }
    [Inject]
    ISupplierService SupplierService { get; set; }
    [Inject]
    IDocumentTypeService DocumentTypeService { get; set; }
    [Inject]
    IDocumentService DocumentService { get; set; }

    /// <summary>
    /// Supplied by the enclosing dialog instance; Cancel and Confirm both close the dialog through
    /// it.
    /// </summary>
    [CascadingParameter]
    IMudDialogInstance MudDialog { get; set; }
    /// <summary>
    /// Stays null until a row is clicked; the Confirm button's Disabled state, SelectedRowClassFunc
    /// and Confirm's guard all read it.
    /// </summary>
    public Document selectedDocument {get;set;} 
    public List<Document> items { get; set; } = new List<Document>();

    /// <summary>
    /// Cached after the first ServerReload, so later page changes skip the document type lookup.
    /// </summary>
    private DocumentType _rfDocumentType;

    /// <summary>
    /// The render tree is built by hand, so each sequence number must stay a fixed constant for its
    /// frame, or diffing between renders will go wrong.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", (DefaultFocus?)DefaultFocus.FirstChild);
        builder.AddAttribute(2, "TitleContent", (RenderFragment)(title =>
        {
            title.OpenComponent<MudText>(3);
            title.AddComponentParameter(4, "Align", Align.Center);
            title.AddAttribute(5, "ChildContent", (RenderFragment)(text =>
            {
                text.AddMarkupContent(6, "Documentos Disponíveis");
            }));
            title.CloseComponent();
        }));
        builder.AddAttribute(7, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudTable<Document>>(8);
            // The table calls ServerReload on its first load and on each page change, passing the
            // current page index and page size in TableState.
            content.AddComponentParameter(9, "ServerData", new Func<TableState, CancellationToken, Task<TableData<Document>>>(ServerReload));
            content.AddComponentParameter(10, "Dense", true);
            content.AddComponentParameter(11, "Hover", true);
            // With HideRowsPerPage set on the pager below, the page size stays at 100.
            content.AddComponentParameter(12, "RowsPerPage", 100);
            content.AddComponentParameter(13, "Breakpoint", Breakpoint.None);
            content.AddComponentParameter(14, "RowClass", "cursor-pointer");
            content.AddComponentParameter(15, "RowClassFunc", new Func<Document, int, string>(SelectedRowClassFunc));
            content.AddComponentParameter(16, "Class", "scrollTable");
            content.AddComponentParameter(17, "SelectedItem", selectedDocument);
            // The callback is created against this component, so setting selectedDocument
            // re-renders the dialog, which updates the row highlight and the Confirm button.
            content.AddComponentParameter(18, "SelectedItemChanged", EventCallback.Factory.Create<Document>(this, value => selectedDocument = value));
            content.AddAttribute(19, "ToolBarContent", (RenderFragment)(toolbar =>
            {
                toolbar.OpenComponent<MudTextField<string>>(20);
                toolbar.AddComponentParameter(21, "Placeholder", "Pesquisar");
                toolbar.AddComponentParameter(22, "Adornment", Adornment.Start);
                toolbar.AddComponentParameter(23, "AdornmentIcon", Icons.Material.Filled.Search);
                toolbar.AddComponentParameter(24, "IconSize", Size.Medium);
                toolbar.AddComponentParameter(25, "Class", "mt-0");
                toolbar.CloseComponent();
            }));
            content.AddAttribute(26, "HeaderContent", (RenderFragment)(header =>
            {
                header.OpenComponent<MudTh>(27);
                header.AddAttribute(28, "ChildContent", (RenderFragment)(th => th.AddContent(29, "Data")));
                header.CloseComponent();
                header.OpenComponent<MudTh>(31);
                header.AddAttribute(32, "ChildContent", (RenderFragment)(th => th.AddContent(33, "Documento")));
                header.CloseComponent();
                header.OpenComponent<MudTh>(35);
                header.AddAttribute(36, "ChildContent", (RenderFragment)(th => th.AddContent(37, "Fornecedor")));
                header.CloseComponent();
            }));
            content.AddAttribute(38, "RowTemplate", (RenderFragment<Document>)(context => row =>
            {
                row.OpenComponent<MudTd>(39);
                row.AddComponentParameter(40, "DataLabel", "Data");
                // The "d" format gives a short date in the current culture's pattern.
                row.AddAttribute(41, "ChildContent", (RenderFragment)(td => td.AddContent(42, context.Date.ToString("d"))));
                row.CloseComponent();
                row.OpenComponent<MudTd>(44);
                row.AddComponentParameter(45, "DataLabel", "Documento");
                row.AddAttribute(46, "ChildContent", (RenderFragment)(td => td.AddContent(47, context.Barcode)));
                row.CloseComponent();
                row.OpenComponent<MudTd>(49);
                row.AddComponentParameter(50, "DataLabel", "Fornecedor");
                // When Supplier is null, the cell is left empty instead of throwing.
                row.AddAttribute(51, "ChildContent", (RenderFragment)(td => td.AddContent(52, context.Supplier?.Name)));
                row.CloseComponent();
            }));
            content.AddAttribute(53, "NoRecordsContent", (RenderFragment)(noRecords =>
            {
                noRecords.OpenComponent<MudText>(54);
                noRecords.AddAttribute(55, "ChildContent", (RenderFragment)(text => text.AddMarkupContent(56, "Não foram encontrados registos")));
                noRecords.CloseComponent();
            }));
            content.AddAttribute(57, "LoadingContent", (RenderFragment)(loading =>
            {
                loading.OpenComponent<MudText>(58);
                loading.AddAttribute(59, "ChildContent", (RenderFragment)(text => text.AddContent(60, "A carregar...")));
                loading.CloseComponent();
            }));
            content.AddAttribute(61, "PagerContent", (RenderFragment)(pager =>
            {
                pager.OpenComponent<MudTablePager>(62);
                pager.AddComponentParameter(63, "HideRowsPerPage", true);
                // The pager fills in the placeholders, so the second page of 250 rows shows
                // "101-200 de 250".
                pager.AddComponentParameter(64, "InfoFormat", "{first_item}-{last_item} de {all_items}");
                pager.CloseComponent();
            }));
            content.CloseComponent();
        }));
        builder.AddAttribute(65, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudButton>(66);
            actions.AddComponentParameter(67, "Color", Color.Primary);
            actions.AddComponentParameter(68, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
            actions.AddAttribute(69, "ChildContent", (RenderFragment)(text => text.AddContent(70, "Cancelar")));
            actions.CloseComponent();
            actions.OpenComponent<MudButton>(72);
            actions.AddComponentParameter(73, "Color", Color.Primary);
            actions.AddComponentParameter(74, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            // Only evaluated at render time, so it relies on the re-render that follows
            // SelectedItemChanged.
            actions.AddComponentParameter(75, "Disabled", selectedDocument == null);
            actions.AddAttribute(76, "ChildContent", (RenderFragment)(text => text.AddContent(77, "Confirmar")));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        await Task.CompletedTask;
    }

   
    private async Task<TableData<Document>> ServerReload(TableState state, CancellationToken token)
    {
        // The type is looked up only on the first call, after which _rfDocumentType is reused.
        if (_rfDocumentType == null)
        {
            var docTypes = await DocumentTypeService.GetAllAsync();
            // First throws InvalidOperationException if no document type has the Code "RF".
            _rfDocumentType = docTypes.First(t => t.Code == "RF");
        }

        string[] includeProperties = ["Supplier"];

        // Id is nullable here, and .Value throws InvalidOperationException when it holds no value.
        DocumentFilter filter = new DocumentFilter()
        {
            DocumentTypeId = _rfDocumentType.Id.Value
        };

        // Loads the entire set of RF documents on each call, with Supplier included so the
        // Fornecedor column can show the name; paging happens below.
        List<Document> doc = await DocumentService.GetAllAsync(null, filter, includeProperties) ;

        int totalItems = doc.Count();
        // For example, with Page 2 and PageSize 100, the first 200 documents are skipped and up to
        // 100 are taken, so 250 documents give 50 rows while TotalItems reports 250.
        var pagedData = doc.Skip(state.Page * state.PageSize).Take(state.PageSize).ToArray();

        return new TableData<Document>() {TotalItems = totalItems, Items = pagedData};
    }

    /// <summary>
    /// The "selected" class returned here is added to the row alongside the fixed "cursor-pointer"
    /// RowClass.
    /// </summary>
    private string SelectedRowClassFunc(Document element, int rowNumber)
    {
        if (selectedDocument != null && selectedDocument == element)
        {
            return "selected";
        }
        else
        {
            return string.Empty;
        }
    }

    private void Cancel()
    {
        // Closes without attaching a selected document.
        MudDialog.Close();
    }

    private void Confirm()
    {
        // Repeats the check behind the button's Disabled binding, so Confirm never closes the
        // dialog with a null document.
        if (selectedDocument == null)
        {
            return;
        }
        // The caller reads the chosen Document from the Data of the returned dialog result.
        MudDialog.Close(DialogResult.Ok(selectedDocument));
    }
}
