/*
 * Builds a dialog in code that lists confirmed documents of the EC type, optionally limited to one
 * customer, and returns the one the user picks. The table gets its rows from ServerReload, which
 * fetches every match, sorts newest first and cuts out the requested page in memory. Clicking a
 * row stores it in selectedDocument. That value drives both the row highlight in
 * SelectedRowClassFunc and whether Confirm is enabled. Confirm closes the dialog with the selected
 * model turned back into its entity, while Cancel closes it with no result data.
 */
namespace Bralebex.Server.Web.Dialogs;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Bralebex.Core.Entities;
using Bralebex.Core.Models;
using MudBlazor;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Filters;

public class DocumentECSearchDialog : ComponentBase
{
    /// <summary>
    /// Each builder call takes a fixed literal sequence number so Blazor's diffing can match frames
    /// between renders. When editing, keep these numbers constant and unique within a builder, and
    /// never compute them.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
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
            content.OpenComponent<MudTable<DocumentModel>>(8);
            // The table calls ServerReload when it is first shown and whenever the page changes,
            // passing the page index and page size in TableState.
            content.AddComponentParameter(9, "ServerData", new Func<TableState, CancellationToken, Task<TableData<DocumentModel>>>(ServerReload));
            content.AddComponentParameter(10, "Dense", true);
            content.AddComponentParameter(11, "Hover", true);
            content.AddComponentParameter(12, "RowsPerPage", 100);
            content.AddComponentParameter(13, "Breakpoint", Breakpoint.None);
            content.AddComponentParameter(14, "RowClass", "cursor-pointer");
            content.AddComponentParameter(15, "RowClassFunc", new Func<DocumentModel, int, string>(SelectedRowClassFunc));
            content.AddComponentParameter(16, "Class", "scrollTable");
            // Passing selectedDocument back in keeps the table's selection in step with this
            // component's copy after each render.
            content.AddComponentParameter(17, "SelectedItem", selectedDocument);
            // The callback is created with this component as receiver, so after it sets
            // selectedDocument Blazor re-renders the dialog. That re-render re-evaluates the
            // Confirm button's Disabled flag and the row classes.
            content.AddComponentParameter(18, "SelectedItemChanged", EventCallback.Factory.Create<DocumentModel>(this, value =>
            {
                selectedDocument = value;
            }));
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
                header.AddAttribute(28, "ChildContent", (RenderFragment)(cell =>
                {
                    cell.AddMarkupContent(29, "Documento<br>");
                    cell.AddMarkupContent(30, "<b>Data</b>");
                }));
                header.CloseComponent();
                header.OpenComponent<MudTh>(32);
                header.AddAttribute(33, "ChildContent", (RenderFragment)(cell =>
                {
                    cell.AddMarkupContent(34, "Cliente<br>");
                    cell.AddMarkupContent(35, "<b>Morada Entrega</b>");
                }));
                header.CloseComponent();
                header.OpenComponent<MudTh>(37);
                header.AddAttribute(38, "ChildContent", (RenderFragment)(cell =>
                {
                    cell.AddContent(39, "Data Entrega");
                }));
                header.CloseComponent();
            }));
            // RowTemplate runs once per row with that row's DocumentModel as context. A null
            // Customer or DeliveryCustomerAddress just leaves that line of the cell empty.
            content.AddAttribute(40, "RowTemplate", (RenderFragment<DocumentModel>)(context => row =>
            {
                row.OpenComponent<MudTd>(41);
                row.AddComponentParameter(42, "DataLabel", "Documento/Data");
                row.AddAttribute(43, "ChildContent", (RenderFragment)(cell =>
                {
                    cell.AddContent(44, context.Barcode);
                    cell.AddMarkupContent(45, "<br>");
                    cell.OpenElement(46, "b");
                    cell.AddContent(47, context.Date.ToString("dd/MM/yyyy"));
                    cell.CloseElement();
                }));
                row.CloseComponent();
                row.OpenComponent<MudTd>(49);
                row.AddComponentParameter(50, "DataLabel", "Cliente/Morada Entrega");
                row.AddAttribute(51, "ChildContent", (RenderFragment)(cell =>
                {
                    cell.AddContent(52, context.Customer?.Name);
                    cell.AddMarkupContent(53, "<br>");
                    cell.OpenElement(54, "b");
                    cell.AddContent(55, context.DeliveryCustomerAddress?.Name);
                    cell.CloseElement();
                }));
                row.CloseComponent();
                row.OpenComponent<MudTd>(57);
                row.AddComponentParameter(58, "DataLabel", "Data Entrega");
                row.AddAttribute(59, "ChildContent", (RenderFragment)(cell =>
                {
                    // A missing promised date gives a null string, so the cell stays blank.
                    cell.AddContent(60, context.PromisedDeliveryDate?.ToString("dd/MM/yyyy"));
                }));
                row.CloseComponent();
            }));
            content.AddAttribute(61, "NoRecordsContent", (RenderFragment)(empty =>
            {
                empty.OpenComponent<MudText>(62);
                empty.AddAttribute(63, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(64, "Não foram encontrados registos");
                }));
                empty.CloseComponent();
            }));
            content.AddAttribute(65, "LoadingContent", (RenderFragment)(loading =>
            {
                loading.OpenComponent<MudText>(66);
                loading.AddAttribute(67, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(68, "A carregar...");
                }));
                loading.CloseComponent();
            }));
            content.AddAttribute(69, "PagerContent", (RenderFragment)(pager =>
            {
                pager.OpenComponent<MudTablePager>(70);
                pager.AddComponentParameter(71, "HideRowsPerPage", true);
                // The pager fills these placeholders from the table state. For example, with 250
                // rows on the second page it shows 101-200 de 250.
                pager.AddComponentParameter(72, "InfoFormat", "{first_item}-{last_item} de {all_items}");
                pager.CloseComponent();
            }));
            content.CloseComponent();
        }));
        builder.AddAttribute(73, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudButton>(74);
            actions.AddComponentParameter(75, "Color", Color.Primary);
            actions.AddComponentParameter(76, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
            actions.AddAttribute(77, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(78, "Cancelar");
            }));
            actions.CloseComponent();
            actions.OpenComponent<MudButton>(80);
            actions.AddComponentParameter(81, "Color", Color.Primary);
            actions.AddComponentParameter(82, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            // Confirm stays disabled until a row is picked, and Confirm itself also checks for
            // null.
            actions.AddComponentParameter(83, "Disabled", selectedDocument == null);
            actions.AddAttribute(84, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(85, "Confirmar");
            }));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }

    [CascadingParameter]
    private IMudDialogInstance MudDialog { get; set; }

    [Parameter]
    public Customer Customer { get; set; }

    /// <summary>
    /// Holds the row last clicked, or null before any click. It is the value returned on confirm.
    /// </summary>
    public DocumentModel selectedDocument {get; set; }

    /// <summary>
    /// Builds the filter and fetches all matching documents with their customer, customer addresses
    /// and delivery address loaded, then pages them here rather than in the query. With PageSize
    /// 100 and Page 2, Skip(200).Take(100) yields rows 201 to 300. TotalItems carries the full
    /// count so the pager can show the total.
    /// </summary>
    private async Task<TableData<DocumentModel>> ServerReload(TableState state, CancellationToken token)
    {
        var include = new[] { "Customer", "Customer.CustomerAddresses", "DeliveryCustomerAddress" };
        // CustomerId is null when no Customer parameter was passed in.
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.ECId,
            DocumentStatusIds = new List<Guid>(1)
            {
                DocumentStatus.ConfirmedId
            },
            CustomerId = Customer?.Id,
        };
        var query = await DocumentService.GetAllAsync(filter: filter, includes: include);
        // The collection expression materializes the sorted sequence, so Count and the later
        // Skip/Take work on one in-memory snapshot instead of repeating the sort.
        query = [.. query.OrderByDescending(x => x.CreatedAt)];
        var totalItems = query.Count();
        var pagedData = query.Skip(state.Page * state.PageSize).Take(state.PageSize).ToArray();

        // Each entity is wrapped in a new DocumentModel, so the model objects are different
        // references on every reload.
        return new TableData<DocumentModel>() {
            TotalItems = totalItems, 
            Items = pagedData.Select(i => new DocumentModel(i))
        };
    }

    [Inject] private ISeriesService SeriesService {get;set;}

    [Inject] private ISupplierService SupplierService {get;set;}

    [Inject] private IDocumentTypeService DocumentTypeService {get;set;}

    [Inject] private IDocumentService DocumentService {get;set;}

    public List<DocumentModel> items {get;set;} = new();

    /// <summary>
    /// Compares by Id rather than by reference, because ServerReload builds new DocumentModel
    /// objects on each load and the stored selection would otherwise never match a reloaded row.
    /// The matching row gets the selected CSS class and every other row gets an empty class.
    /// </summary>
    private string SelectedRowClassFunc(DocumentModel element, int rowNumber)
    {
        if (selectedDocument != null && selectedDocument.Id == element.Id)
        {
            return "selected";
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Closes without passing any result data.
    /// </summary>
    private void Cancel()
    {
        MudDialog.Close();
    }

    /// <summary>
    /// Returns the entity behind the chosen model as the dialog's Ok data, which the caller reads
    /// from the dialog result. Without a selection it does nothing and the dialog stays open.
    /// </summary>
    private void Confirm()
    {
        if (selectedDocument == null)
        {
            return;
        }
        MudDialog.Close(DialogResult.Ok(selectedDocument.GetEntity()));
    }

}
