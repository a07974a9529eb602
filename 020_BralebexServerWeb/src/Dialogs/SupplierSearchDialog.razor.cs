/*
 * Shows a modal MudBlazor dialog where the user searches suppliers in a server-paged table, picks
 * one row and returns it to whoever opened the dialog. BuildRenderTree builds the markup by hand:
 * a toolbar with a debounced search box and an optional pending-requests checkbox, a table whose
 * ServerData callback is ServerReload, and Cancel and Confirm buttons. Search and checkbox
 * handlers store their values in _searchTerm and _hasPendingRequests and then ask the captured
 * table to reload, so ServerReload reads those fields on every fetch. Clicking a row sets
 * selectedSupplier, which drives the row highlight and enables Confirm, and Confirm closes the
 * dialog with that supplier as an Ok result.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CloneExtensions;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Bralebex.Server.Web.Dialogs;

public class SupplierSearchDialog : ComponentBase
{
    /// <summary>
    /// Supplied by the enclosing MudBlazor dialog; Cancel and Confirm both go through it, so the
    /// component only works when opened as a dialog.
    /// </summary>
    [CascadingParameter] private IMudDialogInstance MudDialog { get; set; } = null!;
    /// <summary>
    /// Base filter from the caller; ServerReload calls GetClone on it before setting
    /// HasPendingRequests instead of writing to this object, and uses a fresh SupplierFilter when
    /// it is null.
    /// </summary>
    [Parameter] public SupplierFilter? SupplierFilter { get; set; }

    /// <summary>
    /// Filled by the reference capture in BuildRenderTree, so it stays null until the table has
    /// rendered; the change handlers check for that before reloading.
    /// </summary>
    private MudTable<Supplier> _table = null!;

    public List<Supplier> suppliers { get; set; } = new List<Supplier>();
    /// <summary>
    /// Single selection; read by SelectedRowClassFunc, by the Disabled state of Confirm and by
    /// Confirm itself.
    /// </summary>
    public Supplier? selectedSupplier { get; set; }
    private string? _searchTerm;
    /// <summary>
    /// Copied from ShowHasPendingRequestsFilter in OnInitialized and changed only by the checkbox.
    /// </summary>
    private bool _hasPendingRequests = false;

    [Inject] private ISupplierService SupplierService { get; set; } = null!;

    /// <summary>
    /// When true the checkbox is rendered and the pending-requests filter starts switched on.
    /// </summary>
    [Parameter] public bool ShowHasPendingRequestsFilter { get; set; } = false;

    /// <summary>
    /// Sequence numbers are fixed literals that increase through the source so Blazor's diffing can
    /// match frames between renders; gaps are harmless, but reusing or computing them is not.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
        builder.AddAttribute(2, "TitleContent", (RenderFragment)(title =>
        {
            title.OpenComponent<MudText>(3);
            title.AddComponentParameter(4, "Align", Align.Center);
            title.AddAttribute(5, "ChildContent", (RenderFragment)(text =>
            {
                text.AddMarkupContent(6, "Pesquisa Fornecedor");
            }));
            title.CloseComponent();
        }));
        builder.AddAttribute(7, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudTable<Supplier>>(8);
            content.AddComponentParameter(9, "ServerData", new Func<TableState, CancellationToken, Task<TableData<Supplier>>>(ServerReload));
            content.AddComponentParameter(10, "Dense", true);
            content.AddComponentParameter(11, "Hover", true);
            // Page size is fixed at 100 because the pager hides the rows-per-page selector.
            content.AddComponentParameter(12, "RowsPerPage", 100);
            content.AddComponentParameter(13, "Breakpoint", Breakpoint.None);
            content.AddComponentParameter(14, "RowClass", "cursor-pointer");
            content.AddComponentParameter(15, "RowClassFunc", new Func<Supplier, int, string>(SelectedRowClassFunc));
            content.AddComponentParameter(16, "Class", "scrollTable");
            // The callback is bound to this component, so after a row click the component
            // re-renders and both the row highlight and the Confirm button's Disabled value are
            // recomputed.
            content.AddComponentParameter(17, "SelectedItem", selectedSupplier);
            content.AddComponentParameter(18, "SelectedItemChanged", EventCallback.Factory.Create<Supplier>(this, value =>
            {
                selectedSupplier = value;
            }));
            content.AddAttribute(19, "ToolBarContent", (RenderFragment)(toolbar =>
            {
                toolbar.OpenElement(20, "div");
                toolbar.AddAttribute(21, "class", "d-flex flex-column flex-grow-1");
                // Without the flag no checkbox exists, so _hasPendingRequests stays false and no
                // pending-requests filter is sent.
                if (ShowHasPendingRequestsFilter)
                {
                    toolbar.OpenComponent<MudCheckBox<bool>>(22);
                    toolbar.AddComponentParameter(23, "Class", "align-self-center");
                    toolbar.AddComponentParameter(24, "Value", _hasPendingRequests);
                    toolbar.AddComponentParameter(25, "Label", "Apenas com encomendas pendentes");
                    toolbar.AddComponentParameter(26, "ValueChanged", EventCallback.Factory.Create<bool>(this, OnFilterChanged));
                    toolbar.CloseComponent();
                }
                toolbar.OpenComponent<MudTextField<string>>(27);
                toolbar.AddComponentParameter(28, "Clearable", true);
                toolbar.AddComponentParameter(29, "ValueChanged", EventCallback.Factory.Create<string>(this, OnSearchChanged));
                // Immediate makes ValueChanged fire while typing rather than on blur, and the 300
                // ms debounce means one reload after the user pauses instead of one per keystroke.
                toolbar.AddComponentParameter(30, "Immediate", true);
                toolbar.AddComponentParameter(31, "DebounceInterval", 300d);
                toolbar.AddComponentParameter(32, "Placeholder", "Pesquisar");
                toolbar.AddComponentParameter(33, "Adornment", Adornment.Start);
                toolbar.AddComponentParameter(34, "AdornmentIcon", Icons.Material.Filled.Search);
                toolbar.AddComponentParameter(35, "IconSize", Size.Medium);
                toolbar.AddComponentParameter(36, "Class", "mt-0");
                toolbar.CloseComponent();
                toolbar.CloseElement();
            }));
            content.AddAttribute(37, "HeaderContent", (RenderFragment)(header =>
            {
                header.OpenComponent<MudTh>(38);
                header.AddAttribute(39, "ChildContent", (RenderFragment)(cell =>
                {
                    cell.AddMarkupContent(40, "Código");
                }));
                header.CloseComponent();
                header.OpenComponent<MudTh>(42);
                header.AddAttribute(43, "ChildContent", (RenderFragment)(cell =>
                {
                    cell.AddContent(44, "Nome");
                }));
                header.CloseComponent();
            }));
            content.AddAttribute(45, "RowTemplate", (RenderFragment<Supplier>)(supplier => row =>
            {
                row.OpenComponent<MudTd>(46);
                row.AddComponentParameter(47, "DataLabel", "Código");
                row.AddAttribute(48, "ChildContent", (RenderFragment)(cell =>
                {
                    cell.AddContent(49, supplier.Code);
                }));
                row.CloseComponent();
                row.OpenComponent<MudTd>(51);
                row.AddComponentParameter(52, "DataLabel", "Nome");
                row.AddAttribute(53, "ChildContent", (RenderFragment)(cell =>
                {
                    cell.AddContent(54, supplier.Name);
                }));
                row.CloseComponent();
            }));
            content.AddAttribute(55, "NoRecordsContent", (RenderFragment)(empty =>
            {
                empty.OpenComponent<MudText>(56);
                empty.AddAttribute(57, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddMarkupContent(58, "Não foram encontrados registos");
                }));
                empty.CloseComponent();
            }));
            content.AddAttribute(59, "LoadingContent", (RenderFragment)(loading =>
            {
                loading.OpenComponent<MudText>(60);
                loading.AddAttribute(61, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(62, "A carregar...");
                }));
                loading.CloseComponent();
            }));
            content.AddAttribute(63, "PagerContent", (RenderFragment)(pager =>
            {
                pager.OpenComponent<MudTablePager>(64);
                pager.AddComponentParameter(65, "HideRowsPerPage", true);
                pager.AddComponentParameter(66, "InfoFormat", "{first_item}-{last_item} de {all_items}");
                pager.CloseComponent();
            }));
            // Stores the table instance so the search and filter handlers can call
            // ReloadServerData on it.
            content.AddComponentReferenceCapture(67, value =>
            {
                _table = (MudTable<Supplier>)value;
            });
            content.CloseComponent();
        }));
        builder.AddAttribute(68, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudButton>(69);
            actions.AddComponentParameter(70, "Color", Color.Secondary);
            actions.AddComponentParameter(71, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MudDialog.Cancel()));
            actions.AddAttribute(72, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(73, "Cancelar");
            }));
            actions.CloseComponent();
            actions.OpenComponent<MudButton>(75);
            actions.AddComponentParameter(76, "Color", Color.Primary);
            actions.AddComponentParameter(77, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            // Evaluated at render time, so Confirm stays disabled until a row has been selected.
            actions.AddComponentParameter(78, "Disabled", selectedSupplier == null);
            actions.AddAttribute(79, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(80, "Confirmar");
            }));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }

    protected override void OnInitialized()
    {
        base.OnInitialized();
        // Makes the checkbox start ticked whenever it is shown; the table's first load therefore
        // already filters by pending requests.
        _hasPendingRequests = ShowHasPendingRequestsFilter;
    }

    private async Task OnFilterChanged(bool value)
    {
        _hasPendingRequests = value;
        // The handler can run before the table reference exists; in that case the new value is
        // just kept for the first load.
        if (_table != null)
        {
            await _table.ReloadServerData();
        }
    }

    private async Task OnSearchChanged(string value)
    {
        Console.WriteLine("Search changed: " + value);
        _searchTerm = value;
        if (_table != null)
        {
            await _table.ReloadServerData();
        }
    }

    private async Task<TableData<Supplier>> ServerReload(TableState state, CancellationToken token)
    {
        // A new filter object is built on every fetch, so the checkbox value never leaks into the
        // caller's SupplierFilter.
        var filter = SupplierFilter?.GetClone() ?? new SupplierFilter();
        // An unticked box sends null rather than false, leaving that filter property unset.
        filter.HasPendingRequests = _hasPendingRequests ? true : null;
        
        // MudTable page indexes start at 0 and the service is called with one added, so the first
        // page is requested as page 1 with size 100.
        var data = await SupplierService.GetPaginatedAsync(
            state.Page + 1,
            state.PageSize,
            _searchTerm,
            filter);

        // TotalItems feeds the pager's "de {all_items}" text and its page count, while Items holds
        // only the current page.
        return new TableData<Supplier>
        {
            TotalItems = data.TotalItems,
            Items = data.Items
        };
    }

    /// <summary>
    /// Compares by Id rather than by reference, because each reload returns new Supplier objects
    /// and the selected one must still be highlighted.
    /// </summary>
    private string SelectedRowClassFunc(Supplier element, int rowNumber)
    {
        if (selectedSupplier != null && selectedSupplier.Id == element.Id)
        {
            return "selected";
        }
        else
        {
            return string.Empty;
        }
    }

    private void Confirm()
    {
        // Guards against a click arriving before the button's disabled state has been re-rendered.
        if (selectedSupplier == null)
        {
            return;
        }

        // The caller receives the supplier as the Ok result; the Cancel button returns a cancelled
        // result with no data.
        MudDialog.Close(DialogResult.Ok(selectedSupplier));
    }
}
