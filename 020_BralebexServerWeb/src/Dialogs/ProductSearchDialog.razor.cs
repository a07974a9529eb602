/*
 * Builds a MudBlazor dialog in code that lets the user page through products, narrow them by a
 * search term and, optionally, by stock, select one row and return that product's entity on
 * Confirm. The table fetches each page through ServerReload. That method asks the product service
 * for the page, then asks the inventory service for the current stock of just those product ids,
 * limited to one location when StockLocation is given. The search box and the stock checkbox only
 * update private fields and ask the captured table to reload. The selected row lives in
 * selectedProduct, which drives both the row highlight and whether Confirm is enabled.
 */
using CloneExtensions;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Bralebex.Server.Web.Dialogs;

public class ProductSearchDialog : ComponentBase
{
    [Inject]
    private IProductService ProductService { get; set; }

    [Inject]
    private IInventoryService InventoryService { get; set; }

    [CascadingParameter]
    private IMudDialogInstance MudDialog { get; set; }

    [Parameter]
    public ProductFilter ProductFilter { get; set; }

    [Parameter]
    public Location StockLocation { get; set; }

    [Parameter]
    public bool ShowHasStockFilter { get; set; }

    private List<ProductModel> products { get; set; } = [];
    /// <summary>
    /// Set by the reference capture during rendering and null before the first render completes,
    /// which is why both filter handlers check it before reloading.
    /// </summary>
    private MudTable<ProductModel> _table;
    /// <summary>
    /// Read by ServerReload on every reload; null or empty until the user types.
    /// </summary>
    private string _searchTerm;
    /// <summary>
    /// Seeded from ShowHasStockFilter in OnInitialized and then changed only by the checkbox.
    /// </summary>
    private bool _hasStock;
    private ProductModel selectedProduct { get; set; }


    /// <summary>
    /// Used both as the column header and as the cell's data label. With a location, its code
    /// appears because stock is then looked up for that location only.
    /// </summary>
    private string StockColumnLabel => StockLocation is not null
        ? $"Stock Arm. ({StockLocation.Code})"
        : "Stock Atual";

    /// <summary>
    /// Sequence numbers are literals spread across the Build* helpers, and Blazor diffs frames by
    /// them, so they must stay the same from one render to the next.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudBlazor.MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", DefaultFocus.FirstChild);
        builder.AddAttribute(2, "TitleContent", (RenderFragment)(title =>
        {
            title.OpenComponent<MudText>(3);
            title.AddComponentParameter(4, "Align", Align.Center);
            title.AddAttribute(5, "ChildContent", (RenderFragment)(text => text.AddContent(6, "Pesquisa Produto")));
            title.CloseComponent();
        }));
        builder.AddAttribute(7, "DialogContent", (RenderFragment)BuildTable);
        builder.AddAttribute(82, "DialogActions", (RenderFragment)BuildActions);
        builder.CloseComponent();
    }

    private void BuildTable(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudTable<ProductModel>>(8);
        // With ServerData the table calls ServerReload on every page change and on every
        // ReloadServerData call, so it keeps only the current page of rows.
        builder.AddComponentParameter(9, "ServerData", new Func<TableState, CancellationToken, Task<TableData<ProductModel>>>(ServerReload));
        builder.AddComponentParameter(10, "Dense", true);
        builder.AddComponentParameter(11, "Hover", true);
        builder.AddComponentParameter(12, "FixedHeader", true);
        // Fixed at 100 because the pager below hides the rows-per-page selector.
        builder.AddComponentParameter(13, "RowsPerPage", 100);
        builder.AddComponentParameter(14, "Breakpoint", Breakpoint.None);
        builder.AddComponentParameter(15, "RowClass", "cursor-pointer");
        builder.AddComponentParameter(16, "RowClassFunc", new Func<ProductModel, int, string>(SelectedRowClassFunc));
        builder.AddComponentParameter(17, "Class", "scrollTable");
        // Binding is wired by hand. A row click raises SelectedItemChanged, the field is set, and
        // the rerender passes it back here and to Confirm's Disabled flag.
        builder.AddComponentParameter(18, "SelectedItem", selectedProduct);
        builder.AddComponentParameter(19, "SelectedItemChanged", EventCallback.Factory.Create<ProductModel>(this, value => { selectedProduct = value; }));
        builder.AddAttribute(20, "ToolBarContent", (RenderFragment)BuildToolBar);
        builder.AddAttribute(38, "HeaderContent", (RenderFragment)BuildHeader);
        builder.AddAttribute(51, "RowTemplate", (RenderFragment<ProductModel>)(context => row => BuildRow(row, context)));
        builder.AddAttribute(69, "NoRecordsContent", (RenderFragment)(noRecords =>
        {
            noRecords.OpenComponent<MudText>(70);
            noRecords.AddAttribute(71, "ChildContent", (RenderFragment)(text => text.AddContent(72, "Não foram encontrados registos")));
            noRecords.CloseComponent();
        }));
        builder.AddAttribute(73, "LoadingContent", (RenderFragment)(loading =>
        {
            loading.OpenComponent<MudText>(74);
            loading.AddAttribute(75, "ChildContent", (RenderFragment)(text => text.AddContent(76, "A carregar...")));
            loading.CloseComponent();
        }));
        builder.AddAttribute(77, "PagerContent", (RenderFragment)(pager =>
        {
            pager.OpenComponent<MudTablePager>(78);
            pager.AddComponentParameter(79, "HideRowsPerPage", true);
            pager.AddComponentParameter(80, "InfoFormat", "{first_item}-{last_item} de {all_items}");
            pager.CloseComponent();
        }));
        // Keeps the table instance so OnFilterChanged and OnSearchChanged can call
        // ReloadServerData on it.
        builder.AddComponentReferenceCapture(81, reference => _table = (MudTable<ProductModel>)reference);
        builder.CloseComponent();
    }

    private void BuildToolBar(RenderTreeBuilder builder)
    {
        builder.OpenElement(21, "div");
        builder.AddAttribute(22, "class", "d-flex flex-column flex-grow-1");
        // When the checkbox is hidden, _hasStock stays false from OnInitialized, so ServerReload
        // never sets HasStock to true.
        if (ShowHasStockFilter)
        {
            builder.OpenComponent<MudCheckBox<bool>>(23);
            builder.AddComponentParameter(24, "Class", "align-self-center");
            builder.AddComponentParameter(25, "Value", _hasStock);
            builder.AddComponentParameter(26, "Label", "Apenas com stock");
            builder.AddComponentParameter(27, "ValueChanged", EventCallback.Factory.Create<bool>(this, OnFilterChanged));
            builder.CloseComponent();
        }
        builder.OpenComponent<MudTextField<string>>(28);
        builder.AddComponentParameter(29, "Clearable", true);
        builder.AddComponentParameter(30, "ValueChanged", EventCallback.Factory.Create<string>(this, OnSearchChanged));
        // Immediate together with a 300 ms debounce raises the value while the user types, but
        // only after a 300 ms pause. A pause, rather than each keystroke, therefore triggers a
        // server reload.
        builder.AddComponentParameter(31, "Immediate", true);
        builder.AddComponentParameter(32, "DebounceInterval", 300d);
        builder.AddComponentParameter(33, "Placeholder", "Pesquisar");
        builder.AddComponentParameter(34, "Adornment", Adornment.Start);
        builder.AddComponentParameter(35, "AdornmentIcon", Icons.Material.Filled.Search);
        builder.AddComponentParameter(36, "IconSize", Size.Medium);
        builder.AddComponentParameter(37, "Class", "mt-0");
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void BuildHeader(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudTh>(39);
        builder.AddAttribute(40, "ChildContent", (RenderFragment)(header => header.AddContent(41, "Referência")));
        builder.CloseComponent();
        builder.OpenComponent<MudTh>(43);
        builder.AddAttribute(44, "ChildContent", (RenderFragment)(header => header.AddContent(45, "Nome")));
        builder.CloseComponent();
        builder.OpenComponent<MudTh>(47);
        builder.AddComponentParameter(48, "Style", "text-align:right");
        builder.AddAttribute(49, "ChildContent", (RenderFragment)(header => header.AddContent(50, StockColumnLabel)));
        builder.CloseComponent();
    }

    private void BuildRow(RenderTreeBuilder builder, ProductModel context)
    {
        builder.OpenComponent<MudTd>(52);
        builder.AddComponentParameter(53, "DataLabel", "Referencia");
        builder.AddAttribute(54, "ChildContent", (RenderFragment)(cell => cell.AddContent(55, context.Reference)));
        builder.CloseComponent();
        builder.OpenComponent<MudTd>(57);
        builder.AddComponentParameter(58, "DataLabel", "Nome");
        builder.AddAttribute(59, "ChildContent", (RenderFragment)(cell => cell.AddContent(60, context.Name)));
        builder.CloseComponent();
        builder.OpenComponent<MudTd>(62);
        // The cell reuses the header text so the label matches when the table stacks rows on
        // narrow screens.
        builder.AddComponentParameter(63, "DataLabel", StockColumnLabel);
        builder.AddComponentParameter(64, "Style", "text-align:right");
        builder.AddAttribute(65, "ChildContent", (RenderFragment)(cell =>
        {
            // The format keeps up to six decimals and drops trailing zeros, so 12.5 shows as
            // "12.5" and 3 shows as "3". A null UOM adds nothing after the space.
            cell.AddContent(66, context.CurrentStock.ToString("0.######"));
            cell.AddContent(67, " ");
            cell.AddContent(68, context.UOM?.Abbreviation);
        }));
        builder.CloseComponent();
    }

    private void BuildActions(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudButton>(83);
        builder.AddComponentParameter(84, "Color", Color.Primary);
        builder.AddComponentParameter(85, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
        builder.AddAttribute(86, "ChildContent", (RenderFragment)(button => button.AddContent(87, "Cancelar")));
        builder.CloseComponent();
        builder.OpenComponent<MudButton>(89);
        builder.AddComponentParameter(90, "Color", Color.Primary);
        builder.AddComponentParameter(91, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
        // Confirm stays disabled until a row has been clicked, and Confirm itself also returns
        // early on null.
        builder.AddComponentParameter(92, "Disabled", selectedProduct is null);
        builder.AddAttribute(93, "ChildContent", (RenderFragment)(button => button.AddContent(94, "Confirmar")));
        builder.CloseComponent();
    }

    protected override void OnInitialized()
    {
        base.OnInitialized();
        // Whenever the checkbox is shown, the first load already lists only products with stock.
        _hasStock = ShowHasStockFilter;
    }

    private async Task OnFilterChanged(bool value)
    {
        _hasStock = value;
        if (_table is not null)
            await _table.ReloadServerData();
    }

    private async Task OnSearchChanged(string value)
    {
        _searchTerm = value;
        if (_table is not null)
            await _table.ReloadServerData();
    }

    /// <summary>
    /// Page indexes differ by one: MudTable counts pages from 0 and the service call receives
    /// state.Page + 1, so table page 0 requests page 1. Two service calls run in sequence, and the
    /// second depends on the ids returned by the first.
    /// </summary>
    private async Task<TableData<ProductModel>> ServerReload(TableState state, CancellationToken token)
    {
        // Works on a clone so that setting HasStock never alters the caller's ProductFilter; a
        // null parameter becomes a fresh filter.
        ProductFilter effectiveProductFilter = ProductFilter?.GetClone() ?? new ProductFilter();
        // Only true or null is ever assigned here: checked gives true, unchecked gives null, never
        // false.
        effectiveProductFilter.HasStock = _hasStock ? true : null;

        var pagedData = await ProductService.GetPaginatedAsync(
            state.Page + 1,
            state.PageSize,
            _searchTerm,
            effectiveProductFilter,
            ["UOM"]
        );

        // The stock lookup covers only this page's products, at most PageSize ids. Id.Value
        // requires that every returned product has an id.
        var productIds = pagedData.Items.Select(p => p.Id.Value).ToList();

        // LocationIds stays null when there is no location or the location has no id; otherwise it
        // holds that single id.
        var stockFilter = new InventoryFilter
        {
            LocationIds = StockLocation?.Id is not null ? [StockLocation.Id.Value] : null,
            ProductIds = productIds,
        };

        var productStocks = await InventoryService.GetCurrentStockForProductsAsync(stockFilter);

        // Products missing from the stock dictionary keep whatever CurrentStock the ProductModel
        // constructor gives them. This Select is lazy, so models are built only when the table
        // enumerates Items.
        var models = pagedData.Items.Select(p =>
        {
            var model = new ProductModel(p);
            if (productStocks.TryGetValue(model.Id.Value, out var stock))
                model.CurrentStock = stock;
            return model;
        });

        // TotalItems comes from the service rather than from this page's count, so the pager shows
        // the full total, for example 1-100 of 250.
        return new TableData<ProductModel>()
        {
            TotalItems = pagedData.TotalItems,
            Items = models
        };
    }

    private void RowClickEvent(TableRowClickEventArgs<ProductModel> tableRowClickEventArgs)
    {
    }

    private string SelectedRowClassFunc(ProductModel element, int rowNumber)
    {
        // Compares by Id rather than by reference because the lazy Select can create new
        // ProductModel objects whenever Items is enumerated.
        if (selectedProduct is not null && selectedProduct.Id == element.Id)
            return "selected";

        return string.Empty;
    }

    private void Cancel()
    {
        // Closes with no result data.
        MudDialog.Close();
    }

    private void Confirm()
    {
        if (selectedProduct is null)
            return;

        // The dialog result carries the entity from GetEntity, not the ProductModel.
        MudDialog.Close(DialogResult.Ok(selectedProduct.GetEntity()));
    }
}
