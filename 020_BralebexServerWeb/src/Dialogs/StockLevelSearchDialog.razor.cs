/*
 * A MudBlazor dialog that lists the stock levels matching an inventory filter in a paged table and
 * returns the row the user picks. The table calls ServerReload for each page it needs.
 * ServerReload fetches the full list, counts it, cuts out the requested page and sets the flag
 * that decides whether the packaging column is drawn. Picking a row stores it in
 * selectedStockLevel, which drives both the row highlight and whether Confirm is enabled. Confirm
 * closes the dialog with that row as an Ok result, and Cancel closes it with no result.
 */
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Bralebex.Server.Web.Dialogs;

public class StockLevelSearchDialog : ComponentBase
{
    /// <summary>
    /// Supplied as a cascading value, so Close only works when the component is shown inside a
    /// MudBlazor dialog.
    /// </summary>
    [CascadingParameter] private IMudDialogInstance MudDialog { get; set; } = null!;
    /// <summary>
    /// Passed unchanged to GetStockLevelsAsync on every page load.
    /// </summary>
    [Parameter] public required InventoryFilter InventoryFilter { get; set; }
    [Inject] private IProductService ProductService { get; set; } = null!;
    [Inject] private IInventoryService InventoryService { get; set; } = null!;
    public List<StockLevel> items { get; set; } = new();
    /// <summary>
    /// Stays null until a row is picked, and while null it disables Confirm and no row is
    /// highlighted.
    /// </summary>
    public StockLevel? selectedStockLevel { get; set; }
    /// <summary>
    /// Stays false until the first ServerReload completes. It is computed from the whole list
    /// rather than the current page, so the column stays the same on every page.
    /// </summary>
    private bool _showProductPackagingColumn;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The integer arguments are render-tree sequence numbers. Each must stay a unique constant
        // tied to its line so diffing matches elements across renders, but they need not be
        // consecutive.
        builder.OpenComponent<MudDialog>(0);
        builder.AddAttribute(1, "DefaultFocus", (DefaultFocus?)DefaultFocus.FirstChild);
        builder.AddAttribute(2, "TitleContent", (RenderFragment)(title =>
        {
            title.OpenComponent<MudText>(3);
            title.AddAttribute(4, "Align", Align.Center);
            title.AddAttribute(5, "ChildContent", (RenderFragment)(text => text.AddContent(6, "Itens em Stock")));
            title.CloseComponent();
        }));
        builder.AddAttribute(7, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudTable<StockLevel>>(8);
            // MudTable calls this on first render and on every page change. The null-forgiving
            // operator bridges the nullable return type of ServerReload to the delegate type.
            content.AddAttribute(9, "ServerData", new Func<TableState, CancellationToken, Task<TableData<StockLevel>>>(ServerReload!));
            content.AddAttribute(10, "Dense", true);
            content.AddAttribute(11, "Hover", true);
            content.AddAttribute(12, "RowsPerPage", 100);
            content.AddAttribute(13, "Breakpoint", Breakpoint.None);
            content.AddAttribute(14, "RowClass", "cursor-pointer");
            // Each row gets the fixed "cursor-pointer" class plus "selected" when
            // SelectedRowClassFunc matches it.
            content.AddAttribute(15, "RowClassFunc", new Func<StockLevel, int, string>(SelectedRowClassFunc));
            content.AddAttribute(16, "Class", "scrollTable");
            content.AddAttribute(17, "SelectedItem", selectedStockLevel);
            // The callback is created with this component as receiver, so storing the value
            // re-renders the dialog, which refreshes the highlight and the Confirm button.
            content.AddAttribute(18, "SelectedItemChanged",
                EventCallback.Factory.Create<StockLevel>(this, value => selectedStockLevel = value));
            content.AddAttribute(19, "ToolBarContent", (RenderFragment)(toolbar =>
            {
                toolbar.OpenComponent<MudTextField<string>>(20);
                toolbar.AddAttribute(21, "Placeholder", "Pesquisar");
                toolbar.AddAttribute(22, "Adornment", Adornment.Start);
                toolbar.AddAttribute(23, "AdornmentIcon", Icons.Material.Filled.Search);
                toolbar.AddAttribute(24, "IconSize", Size.Medium);
                toolbar.AddAttribute(25, "Class", "mt-0");
                toolbar.CloseComponent();
            }));
            content.AddAttribute(26, "HeaderContent", (RenderFragment)(header =>
            {
                // This flag also gates the cell in RowTemplate, so header and rows must change
                // together or the columns will shift out of line.
                if (_showProductPackagingColumn)
                {
                    header.OpenComponent<MudTh>(27);
                    header.AddAttribute(28, "ChildContent", (RenderFragment)(th => th.AddContent(29, "Caixa")));
                    header.CloseComponent();
                }
                header.OpenComponent<MudTh>(30);
                header.AddAttribute(31, "ChildContent", (RenderFragment)(th => th.AddContent(32, "Lote")));
                header.CloseComponent();
                header.OpenComponent<MudTh>(34);
                header.AddAttribute(35, "ChildContent", (RenderFragment)(th => th.AddContent(36, "HU")));
                header.CloseComponent();
                header.OpenComponent<MudTh>(38);
                header.AddAttribute(39, "Style", "text-align:right");
                header.AddAttribute(40, "ChildContent", (RenderFragment)(th => th.AddContent(41, "Quantidade")));
                header.CloseComponent();
            }));
            content.AddAttribute(42, "RowTemplate", (RenderFragment<StockLevel>)(context => row =>
            {
                if (_showProductPackagingColumn)
                {
                    row.OpenComponent<MudTd>(43);
                    row.AddAttribute(44, "DataLabel", "Caixa");
                    row.AddAttribute(45, "ChildContent", (RenderFragment)(td => td.AddContent(46, context.ProductPackaging?.Name)));
                    row.CloseComponent();
                }
                row.OpenComponent<MudTd>(47);
                row.AddAttribute(48, "DataLabel", "Lote");
                row.AddAttribute(49, "ChildContent", (RenderFragment)(td => td.AddContent(50, context.Lot?.Code)));
                row.CloseComponent();
                row.OpenComponent<MudTd>(52);
                row.AddAttribute(53, "DataLabel", "HU");
                row.AddAttribute(54, "ChildContent", (RenderFragment)(td => td.AddContent(55, context.HandlingUnit?.HandlingUnitIdentifier)));
                row.CloseComponent();
                row.OpenComponent<MudTd>(57);
                row.AddAttribute(58, "DataLabel", "Quantidade");
                row.AddAttribute(59, "Style", "text-align:right");
                row.AddAttribute(60, "ChildContent", (RenderFragment)(td =>
                {
                    // The format keeps up to six decimals and drops trailing zeros, so 12.500
                    // shows as "12.5", 3 as "3" and 0.1234567 as "0.123457".
                    td.AddContent(61, context.Quantity.ToString("0.######"));
                    td.AddContent(62, " ");
                    td.AddContent(63, context.UOM.Abbreviation);
                }));
                row.CloseComponent();
            }));
            content.AddAttribute(64, "NoRecordsContent", (RenderFragment)(empty =>
            {
                empty.OpenComponent<MudText>(65);
                empty.AddAttribute(66, "ChildContent", (RenderFragment)(text => text.AddContent(67, "Não foram encontrados registos")));
                empty.CloseComponent();
            }));
            content.AddAttribute(68, "LoadingContent", (RenderFragment)(loading =>
            {
                loading.OpenComponent<MudText>(69);
                loading.AddAttribute(70, "ChildContent", (RenderFragment)(text => text.AddContent(71, "A carregar...")));
                loading.CloseComponent();
            }));
            content.AddAttribute(72, "PagerContent", (RenderFragment)(pager =>
            {
                pager.OpenComponent<MudTablePager>(73);
                pager.AddAttribute(74, "HideRowsPerPage", true);
                // The pager fills in the placeholders. For example, the second page of 250 items
                // at 100 per page reads "101-200 de 250".
                pager.AddAttribute(75, "InfoFormat", "{first_item}-{last_item} de {all_items}");
                pager.CloseComponent();
            }));
            content.CloseComponent();
        }));
        builder.AddAttribute(76, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudButton>(77);
            actions.AddAttribute(78, "Color", Color.Primary);
            actions.AddAttribute(79, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
            actions.AddAttribute(80, "ChildContent", (RenderFragment)(text => text.AddContent(81, "Cancelar")));
            actions.CloseComponent();
            actions.OpenComponent<MudButton>(83);
            actions.AddAttribute(84, "Color", Color.Primary);
            actions.AddAttribute(85, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            // Evaluated on each render, so it flips as soon as a selection re-renders the
            // component.
            actions.AddAttribute(86, "Disabled", selectedStockLevel is null);
            actions.AddAttribute(87, "ChildContent", (RenderFragment)(text => text.AddContent(88, "Confirmar")));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Only null lists close the dialog here. An empty but non-null list carries on, and the table
    /// then shows the no-records text.
    /// </summary>
    protected override void OnInitialized()
    {
        // Se uma destas opções estiver vazia é porque não tem nada em stock
        if (InventoryFilter.ProductIds == null || InventoryFilter.LocationIds == null)
        {
            MudDialog.Close();
            return;
        }
    }
    
    /// <summary>
    /// Reloads the complete list on every call and pages it in memory. For example, Page 2 with
    /// PageSize 100 skips 200 and takes items 201 to 300, while TotalItems is still the full count
    /// so the pager can show every page.
    /// </summary>
    private async Task<TableData<StockLevel>?> ServerReload(TableState state, CancellationToken token)
    {
        var stockList = await InventoryService.GetStockLevelsAsync(InventoryFilter);

        var count = stockList.Count();
        var pageList = stockList.Skip(state.Page * state.PageSize).Take(state.PageSize).ToArray();
        
        // Set before the table renders the returned rows, so header and cells for this data use
        // the new value.
        _showProductPackagingColumn = stockList.Any(x => x.ProductPackaging is not null);

        return new TableData<StockLevel>() { TotalItems = count, Items = pageList };
    }
    
    private string SelectedRowClassFunc(StockLevel element, int rowNumber)
    {
        // Uses StockLevel's == operator, so which row counts as selected depends on that type's
        // equality.
        if (selectedStockLevel is not null && selectedStockLevel == element)
        {
            return "selected";
        }

        return string.Empty;
    }
    
    /// <summary>
    /// Closes without a result, so the caller gets no data back.
    /// </summary>
    private void Cancel() => MudDialog.Close();
    
    private void Confirm()
    {
        // Guards against returning a null selection even if Confirm is triggered while nothing is
        // picked.
        if(selectedStockLevel is null) return;
        
        MudDialog.Close(DialogResult.Ok(selectedStockLevel));
    }
}
