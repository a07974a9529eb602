/*
 * Renders one offline shipment line as a MudBlazor card: product name, filled quantity against
 * ordered quantity with a colour and a missing amount, then one row per allocation with its
 * quantity, packaging, handling unit, lot and best-before date. The render tree is built by hand:
 * BuildRenderTree wraps BuildCardContent, which calls BuildAllocation for each allocation. Outside
 * view mode, the add, edit and delete buttons either raise the parent's callbacks or change the
 * allocation collection directly. Each method that changes an allocation quantity or removes an
 * allocation calls RecalculateQuantity on the line afterwards. The dialog-based methods read their
 * new quantity from QuantityDialog through the injected dialog service.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Bralebex.Core.Models;
using Bralebex.Server.Web.Dialogs;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Bralebex.Server.Web.Components;

public class OfflineShipmentLineComponent : ComponentBase
{
    /// <summary>
    /// Linha da encomenda que se senta na card.
    /// </summary>
    [Parameter]
    public required OfflineShipmentLineModel OfflineShipmentLine { get; set; }

    /// <summary>
    /// Se a linha de encomenda estiver selecionada, coloca um contorno à volta do componente a cinzento.
    /// </summary>
    [Parameter]
    public bool IsSelected { get; set; }

    /// <summary>
    /// Se o componente estiver em modo de visualização, o botão de adicionar uma alocação escondesse e não é possível editar ou apagar alocações.
    /// </summary>
    [Parameter]
    public bool IsViewMode { get; set; }

    /// <summary>
    /// Captura atributos HTML extra colocados no componente.
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object> AdditionalAttributes { get; set; } = [];

    /// <summary>
    /// Chamado depois de uma alocação ser apagada da linha da encomenda.
    /// </summary>
    [Parameter]
    public Action<OfflineShipmentLineModel>? OnOfflineShipmentLineAllocationDeleted { get; set; }

    /// <summary>
    /// Raised by the plus button in the card header with the whole line, so the parent decides how
    /// a new allocation is created.
    /// </summary>
    [Parameter]
    public required EventCallback<OfflineShipmentLineModel> OnAddOfflineShipmentLineAllocationClick { get; set; }

    /// <summary>
    /// Raised by an allocation's edit button with a tuple of this line and the allocation that row
    /// shows.
    /// </summary>
    [Parameter]
    public required EventCallback<(OfflineShipmentLineModel OfflineShipmentLine, OfflineShipmentLineAllocationModel OfflineShipmentLineAllocation)> OnEditOfflineShipmentLineAllocationClick { get; set; }

    /// <summary>
    /// Used only by AddCustomQuantity and SetQuantity to open QuantityDialog.
    /// </summary>
    [Inject]
    private IDialogService DialogService { get; set; } = null!;

    /// <summary>
    /// Ordered minus filled quantity; negative when the line is over-filled, e.g. 10 ordered and 12
    /// filled gives -2.
    /// </summary>
    private decimal RemainingQuantity => this.OfflineShipmentLine.OrderedQuantity - this.OfflineShipmentLine.Quantity;

    /// <summary>
    /// Cor do texto que mostra o quantidade preenchida à frente da quantidade da encomenda da linha da encomenda.
    /// Preto = sem encomenda
    /// Verde = dentro do pretendido da encomenda
    /// Vermelho = fora do esperado da encomenda
    /// </summary>
    private string QuantityColor
    {
        get
        {
            // A zero ordered quantity means the line has no order to compare against, so no
            // green/red judgement is made.
            if (this.OfflineShipmentLine.OrderedQuantity == decimal.Zero) return "black";

            // Only an exact match is green; any other value, under or over, falls through to red,
            // e.g. 10 ordered with 9 or 11 filled.
            if (this.OfflineShipmentLine.Quantity == this.OfflineShipmentLine.OrderedQuantity)
                return Colors.Green.Darken1;

            return Colors.Red.Darken1;
        }
    }

    /// <summary>
    /// Sequence numbers are fixed literals so the Blazor diff can match frames between renders; the
    /// card body is delegated to BuildCardContent through a RenderFragment.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudCard>(0);
        // Forwards any unmatched attributes given to this component onto the MudCard.
        builder.AddMultipleAttributes(1, this.AdditionalAttributes);
        builder.AddComponentParameter(2, "Class", "mb-1 rounded-0");
        // An empty style when not selected leaves the card without a border.
        builder.AddComponentParameter(3, "Style", this.IsSelected ? "border: 2px solid gray" : "");
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(cardBuilder =>
        {
            cardBuilder.OpenComponent<MudCardContent>(5);
            cardBuilder.AddComponentParameter(6, "Style", "padding: 5px");
            // The method group is converted to a RenderFragment, so BuildCardContent runs with the
            // child builder each time the card content renders.
            cardBuilder.AddAttribute(7, "ChildContent", (RenderFragment)BuildCardContent);
            cardBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds three blocks in order: a header row, a quantity paragraph and an allocation list; the
    /// header's closing div is emitted only after the optional add button so the button sits inside
    /// the flex row.
    /// </summary>
    private void BuildCardContent(RenderTreeBuilder builder)
    {
        // Cabeçalho com o nome do produto e o botão de adicionar alocação
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "d-flex align-center justify-space-between");
        builder.OpenElement(10, "div");
        builder.OpenElement(11, "p");
        builder.AddAttribute(12, "class", "m-0");
        // Null-conditional access renders nothing when the line has no product rather than
        // throwing.
        builder.AddContent(13, this.OfflineShipmentLine.Product?.Name);
        builder.CloseElement();
        builder.CloseElement();

        // View mode drops the add button entirely; the header still renders the product name.
        if (!this.IsViewMode)
        {
            builder.OpenComponent<MudButton>(14);
            // Creating the callback with this component as receiver makes Blazor re-render the
            // card after the handler's task completes.
            builder.AddComponentParameter(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleAddOfflineShipmentLineAllocationClick));
            builder.AddComponentParameter(16, "Style", "min-width: 35px; height: 35px");
            builder.AddComponentParameter(17, "Class", "rounded-0");
            builder.AddAttribute(18, "ChildContent", (RenderFragment)(buttonBuilder =>
                buttonBuilder.AddMarkupContent(19, "<i class=\"fa-sharp fa-light fa-plus\"></i>")));
            builder.CloseComponent();
        }

        // Closes the header flex row opened with sequence 8.
        builder.CloseElement();

        // Quantidades da linha
        var remainingQuantity = this.OfflineShipmentLine.OrderedQuantity > decimal.Zero ? this.RemainingQuantity : decimal.Zero;

        // remainingQuantity is forced to zero when there is no order, so the missing-amount block
        // cannot appear for unordered lines.
        builder.OpenElement(20, "p");
        builder.AddAttribute(21, "class", "m-0");
        builder.OpenElement(22, "span");
        // Only the filled quantity takes the QuantityColor; the ordered quantity after the slash
        // keeps the default colour.
        builder.AddAttribute(23, "style", "color: " + this.QuantityColor);
        builder.AddContent(24, FormatQuantity(this.OfflineShipmentLine.Quantity));
        builder.CloseElement();

        // The ordered quantity is shown only when there is an order, so an unordered line shows
        // just the filled quantity and unit.
        if (this.OfflineShipmentLine.OrderedQuantity > decimal.Zero)
        {
            builder.AddMarkupContent(25, "<span> / </span> ");
            builder.OpenElement(26, "span");
            builder.AddContent(27, FormatQuantity(this.OfflineShipmentLine.OrderedQuantity));
            builder.CloseElement();
        }

        builder.OpenElement(28, "span");
        // A non-breaking space keeps the quantity and the unit name from wrapping apart.
        builder.AddContent(29, "\u00A0");
        builder.AddContent(30, this.OfflineShipmentLine.UOM?.Name);
        builder.CloseElement();

        // Shown only while something is still missing, e.g. 10 ordered and 7 filled shows 3 in
        // red; an over-filled line has a negative remainder and shows nothing here.
        if (this.OfflineShipmentLine.OrderedQuantity > decimal.Zero && remainingQuantity > decimal.Zero)
        {
            builder.OpenElement(31, "span");
            builder.AddAttribute(32, "class", "m-0");
            builder.AddAttribute(33, "style", "font-size: 0.8em; font-weight: bold");
            builder.AddContent(34, " | Em falta: ");
            builder.OpenElement(35, "span");
            builder.AddAttribute(36, "style", "color: " + Colors.Red.Darken1);
            builder.AddContent(37, FormatQuantity(remainingQuantity));
            builder.CloseElement();
            builder.CloseElement();
        }

        // Closes the quantity paragraph opened with sequence 20.
        builder.CloseElement();

        // Alocações da linha
        builder.OpenElement(39, "div");
        builder.AddAttribute(40, "class", "ml-1 mt-2");

        // A null allocation collection is treated as empty, leaving just the empty list container.
        foreach (var offlineShipmentLineAllocation in this.OfflineShipmentLine.OfflineShipmentLineAllocations ?? new ObservableCollection<OfflineShipmentLineAllocationModel>())
        {
            // All rows reuse the same sequence numbers and no key is set, so the renderer matches
            // allocation rows by position between renders.
            BuildAllocation(builder, offlineShipmentLineAllocation);
        }

        builder.CloseElement();
    }

    /// <summary>
    /// Lays out one allocation as a flex row: details on the left, edit and delete buttons on the
    /// right.
    /// </summary>
    private void BuildAllocation(RenderTreeBuilder builder, OfflineShipmentLineAllocationModel offlineShipmentLineAllocation)
    {
        builder.OpenElement(41, "div");
        builder.AddAttribute(42, "class", "d-flex justify-space-between align-center mt-1");

        builder.OpenElement(43, "div");

        // Quantidade e unidade
        builder.OpenElement(44, "div");
        builder.AddAttribute(45, "class", "d-flex");
        builder.OpenElement(46, "div");
        builder.AddAttribute(47, "style", "font-weight: bold");
        builder.OpenElement(48, "span");
        builder.AddContent(49, FormatQuantity(offlineShipmentLineAllocation.Quantity));
        builder.CloseElement();
        builder.AddMarkupContent(50, " ");
        builder.OpenElement(51, "span");
        builder.AddContent(52, offlineShipmentLineAllocation.UOM?.Name);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        // Embalagem
        builder.OpenElement(54, "div");
        // The packaging block keeps its empty div when there is no packaging, so the layout does
        // not shift.
        if (offlineShipmentLineAllocation.ProductPackaging is not null)
        {
            builder.OpenElement(55, "span");
            builder.AddAttribute(56, "style", "font-weight: bold");
            builder.AddMarkupContent(57, "<i class=\"fa-sharp fa-light fa-box\"></i> ");
            builder.AddContent(58, offlineShipmentLineAllocation.ProductPackaging.Name);
            builder.CloseElement();
        }
        builder.CloseElement();

        // Unidade de manuseamento
        builder.OpenElement(60, "div");
        // A missing or whitespace-only handling unit shows a grey icon as a placeholder instead of
        // an identifier.
        if (string.IsNullOrWhiteSpace(offlineShipmentLineAllocation.HandlingUnitIdentifier))
        {
            builder.AddMarkupContent(61, "<span><i class=\"fa-sharp fa-light fa-pallet-boxes\" style=\"color: gray\"></i></span>");
        }
        else
        {
            builder.OpenElement(62, "span");
            builder.AddMarkupContent(63, "<i class=\"fa-sharp fa-light fa-pallet-boxes\"></i> ");
            builder.AddContent(64, offlineShipmentLineAllocation.HandlingUnitIdentifier);
            builder.CloseElement();
        }
        builder.CloseElement();

        // Lote
        if (offlineShipmentLineAllocation.Product.StockTrackingType.Code == "lot")
        {
            // Reached only when the allocation's product tracks stock by lot; Product and its
            // StockTrackingType must be non-null here, as they are dereferenced without null
            // checks.
            builder.OpenElement(65, "div");
            // A missing lot code gets a grey barcode icon, mirroring the handling-unit
            // placeholder.
            if (string.IsNullOrWhiteSpace(offlineShipmentLineAllocation.LotCode))
            {
                builder.AddMarkupContent(66, "<span><i class=\"fa-sharp fa-light fa-barcode mr-1\" style=\"color: gray\"></i></span>");
            }
            else
            {
                builder.OpenElement(67, "span");
                builder.AddMarkupContent(68, "<i class=\"fa-sharp fa-light fa-barcode mr-1\"></i> ");
                builder.AddContent(69, offlineShipmentLineAllocation.LotCode);
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        // Data de consumo preferencial
        if (offlineShipmentLineAllocation.Product.ProductType.Code == "packagedegg")
        {
            // Reached only for products whose ProductType code is packagedegg; other products show
            // no date block at all.
            if (offlineShipmentLineAllocation.BestBeforeDate.HasValue)
            {
                builder.OpenElement(70, "span");
                builder.AddMarkupContent(71, "<i class=\"fa-sharp fa-light fa-calendar mr-1\"></i> ");
                // The "d" format uses the current culture's short date pattern.
                builder.AddContent(72, offlineShipmentLineAllocation.BestBeforeDate.Value.ToString("d"));
                builder.CloseElement();
            }
            else
            {
                builder.AddMarkupContent(73, "<span><i class=\"fa-sharp fa-light fa-calendar mr-1\" style=\"color: gray\"></i></span>");
            }
        }

        // Closes the details column opened with sequence 43.
        builder.CloseElement();

        // Botões de editar e apagar
        builder.OpenElement(75, "div");
        builder.AddAttribute(76, "class", "d-flex");

        // In view mode the buttons container still renders, but it is empty.
        if (!this.IsViewMode)
        {
            builder.OpenComponent<MudButton>(77);
            builder.AddComponentParameter(78, "Variant", Variant.Filled);
            builder.AddComponentParameter(79, "Size", Size.Small);
            builder.AddComponentParameter(80, "Style", "min-width: 35px; height: 35px");
            builder.AddComponentParameter(81, "Class", "p-1 ml-2 rounded-0");
            // The foreach variable is a fresh variable per iteration, so each edit button is bound
            // to its own allocation.
            builder.AddComponentParameter(82, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => HandleEditOfflineShipmentLineAllocationClick(offlineShipmentLineAllocation)));
            builder.AddAttribute(83, "ChildContent", (RenderFragment)(buttonBuilder =>
                buttonBuilder.AddMarkupContent(84, "<i class=\"fa-sharp fa-light fa-pen-to-square\"></i>")));
            builder.CloseComponent();

            builder.OpenComponent<MudButton>(85);
            builder.AddComponentParameter(86, "Variant", Variant.Filled);
            builder.AddComponentParameter(87, "Size", Size.Small);
            // The inline background colour marks the delete button apart from the edit button.
            builder.AddComponentParameter(88, "Style", "min-width: 35px; height: 35px; background-color: #a50d0d");
            builder.AddComponentParameter(89, "Class", "p-1 ml-3 rounded-0");
            // Deletion happens immediately on click, with no confirmation dialog.
            builder.AddComponentParameter(90, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DeleteOfflineShipmentLineAllocation(offlineShipmentLineAllocation)));
            builder.AddAttribute(91, "ChildContent", (RenderFragment)(buttonBuilder =>
                buttonBuilder.AddMarkupContent(92, "<i class=\"fa-sharp fa-light fa-trash\"></i>")));
            builder.CloseComponent();
        }

        builder.CloseElement();

        builder.CloseElement();
    }

    /// <summary>
    /// Invariant culture keeps the dot as decimal separator; up to six decimals are kept and
    /// trailing zeros dropped, e.g. 2.500 becomes "2.5" and 3.000 becomes "3".
    /// </summary>
    private static string FormatQuantity(decimal quantity)
    {
        return quantity.ToString("0.######", CultureInfo.InvariantCulture);
    }

    private async Task HandleAddOfflineShipmentLineAllocationClick()
    {
        // Passes the line, not an allocation, because nothing exists yet to edit.
        await OnAddOfflineShipmentLineAllocationClick.InvokeAsync(this.OfflineShipmentLine);
    }

    private async Task HandleEditOfflineShipmentLineAllocationClick(OfflineShipmentLineAllocationModel offlineShipmentLineAllocationModel)
    {
        await OnEditOfflineShipmentLineAllocationClick.InvokeAsync((this.OfflineShipmentLine, offlineShipmentLineAllocationModel));
    }

    /// <summary>
    /// Set the allocation quantity so that the line total matches the order quantity.
    /// </summary>
    protected void AddRemainingQuantity(OfflineShipmentLineAllocationModel offlineShipmentLineAllocation)
    {
        // This adds what is still missing to the allocation; with 10 ordered and 4 already
        // elsewhere, the allocation becomes 6 and the line total 10.
        offlineShipmentLineAllocation.Quantity += this.RemainingQuantity;
        // RemainingQuantity was read from the line total before this call, so the added amount
        // reflects the line as it stood before this change.
        OfflineShipmentLine.RecalculateQuantity();
    }

    /// <summary>
    /// Opens QuantityDialog prefilled with 1 and adds the confirmed value to the allocation's
    /// current quantity, e.g. 4 plus an entered 2 gives 6.
    /// </summary>
    protected async Task AddCustomQuantity(OfflineShipmentLineAllocationModel offlineShipmentLineAllocation)
    {
        var dialogOptions = new DialogOptions()
        {
            Position = DialogPosition.TopCenter,
        };

        var dialogParameters = new DialogParameters<QuantityDialog>()
        {
            { x => x.Quantity, 1m },
        };

        // The first await obtains the dialog reference, the second waits until the dialog closes
        // and yields its result.
        var dialogResult = await (await this.DialogService.ShowAsync<QuantityDialog>(null, dialogParameters, dialogOptions)).Result;

        // A cancelled dialog or one closed without data leaves the allocation untouched.
        if (dialogResult is not null && dialogResult.Data is not null)
        {
            // Data that is not a decimal is ignored, so only a numeric result changes the
            // quantity.
            if (dialogResult.Data is decimal result)
            {
                offlineShipmentLineAllocation.Quantity += result;
                OfflineShipmentLine.RecalculateQuantity();
            }
        }
    }

    /// <summary>
    /// Like AddCustomQuantity, but the dialog starts at the allocation's current quantity and the
    /// confirmed value replaces it instead of being added.
    /// </summary>
    protected async Task SetQuantity(OfflineShipmentLineAllocationModel offlineShipmentLineAllocation)
    {
        var dialogOptions = new DialogOptions()
        {
            Position = DialogPosition.TopCenter,
        };

        var dialogParameters = new DialogParameters<QuantityDialog>()
        {
            { x => x.Quantity, offlineShipmentLineAllocation.Quantity },
        };

        // Awaits the dialog reference, then awaits its result once the user closes it.
        var dialogResult = await (await this.DialogService.ShowAsync<QuantityDialog>(null, dialogParameters, dialogOptions)).Result;

        if (dialogResult is not null && dialogResult.Data is not null)
        {
            if (dialogResult.Data is decimal result)
            {
                // Replaces rather than adds, e.g. 4 set to 2 leaves 2.
                offlineShipmentLineAllocation.Quantity = result;
                OfflineShipmentLine.RecalculateQuantity();
            }
        }
    }

    /// <summary>
    /// Apaga uma alocação da coleção OfflineShipmentLineAllocations da linha da encomenda.
    /// </summary>
    protected void DeleteOfflineShipmentLineAllocation(OfflineShipmentLineAllocationModel offlineShipmentLineAllocation)
    {
        // The collection is non-null here because this method is reached from a button rendered
        // for an existing allocation.
        this.OfflineShipmentLine.OfflineShipmentLineAllocations.Remove(offlineShipmentLineAllocation);
        this.OfflineShipmentLine.RecalculateQuantity();
        // The line total is recalculated before the re-render so the header shows the new quantity
        // and colour.
        StateHasChanged();

        // Called last so the parent receives the line with the allocation already removed; as a
        // plain Action, it does not make the parent re-render by itself, unlike an EventCallback.
        OnOfflineShipmentLineAllocationDeleted?.Invoke(this.OfflineShipmentLine);
    }
}
