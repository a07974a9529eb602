/*
 * Renders one document line as a card: the product name, the line quantity against the ordered
 * quantity with a colour and a missing amount, and one row per allocation with its packaging,
 * handling unit, lot and egg-specific details. The render tree is built by hand in BuildRenderTree
 * and BuildCardContent, using fixed sequence numbers. Add, duplicate and edit clicks are passed up
 * to the parent through EventCallback parameters that carry the line and, where relevant, the
 * allocation. Deletion happens here on DocumentLine and is then reported through an Action. The
 * protected quantity methods change an allocation's quantity and then call RecalculateQuantity on
 * the line, and a quality-control dialog replaces a model held by the component.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Bralebex.Core.Enums;
using Bralebex.Core.Models;
using Bralebex.Core.ValueObjects;
using Bralebex.Server.Web.Dialogs;
using Bralebex.Server.Web.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Bralebex.Server.Web.Components;

public class DocumentLineComponent : ComponentBase
{
    /// <summary>
    /// Shows up to six decimal places and drops trailing zeros, so 12.500M prints as "12.5" and 3M
    /// as "3". It is always paired with the invariant culture, so the separator is a dot in every
    /// locale.
    /// </summary>
    private const string QuantityFormat = "0.######";

    /// <summary>
    /// Decides which lot field an allocation row shows and whether the duplicate button appears,
    /// which only happens for incoming operations.
    /// </summary>
    [Parameter]
    public required OperationType OperationType { get; set; }

    [Parameter]
    public required DocumentLineModel DocumentLine { get; set; }

    [Parameter]
    public bool IsSelected { get; set; }

    /// <summary>
    /// When true, every button is left out: the add button in the header and the duplicate, edit
    /// and delete buttons on each allocation row.
    /// </summary>
    [Parameter]
    public bool IsViewMode { get; set; }

    /// <summary>
    /// Called after an allocation has been removed and the line recalculated, so the receiver sees
    /// the updated line. It is a plain Action, not an EventCallback, so invoking it does not by
    /// itself make the parent re-render.
    /// </summary>
    [Parameter]
    public Action<DocumentLineModel>? OnDocumentLineAllocationDeleted { get; set; }

    [Parameter]
    public required EventCallback<DocumentLineModel> OnAddDocumentLineAllocationClick { get; set; }

    [Parameter]
    public required EventCallback<(DocumentLineModel, DocumentLineAllocationModel)> OnDuplicateDocumentLineAllocationClick { get; set; }

    [Parameter]
    public required EventCallback<(DocumentLineModel, DocumentLineAllocationModel)> OnEditDocumentLineAllocationClick { get; set; }

    /// <summary>
    /// Collects every attribute the parent sets that matches no declared parameter, and spreads
    /// them onto the outer MudCard.
    /// </summary>
    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object?> AdditionalAttributes { get; set; } = new();

    /// <summary>
    /// The null! initializer only silences the nullability warning, because Blazor assigns the
    /// service when it creates the component.
    /// </summary>
    [Inject]
    private IDialogService DialogService { get; set; } = null!;

    /// <summary>
    /// Starts as a fresh instance and is replaced only by ShowQualityControl when the dialog
    /// returns a model.
    /// </summary>
    private DummyQualityControlModel DummyQualityControlModel { get; set; } = new();

    /// <summary>
    /// Green when all five parameters are true, red when all five are false, and yellow for any
    /// mix. For example, three true and two false gives yellow.
    /// </summary>
    private string QualityControlColor
    {
        get
        {
            if (DummyQualityControlModel.Parameter1 && DummyQualityControlModel.Parameter2 && DummyQualityControlModel.Parameter3 && DummyQualityControlModel.Parameter4 && DummyQualityControlModel.Parameter5)
            {
                return "green";
            }
            else if (!DummyQualityControlModel.Parameter1 && !DummyQualityControlModel.Parameter2 && !DummyQualityControlModel.Parameter3 && !DummyQualityControlModel.Parameter4 && !DummyQualityControlModel.Parameter5)
            {
                return "red";
            }
            else
            {
                return "yellow";
            }
        }
    }

    /// <summary>
    /// Goes negative when the line holds more than was ordered: ordered 10 with quantity 12 gives
    /// -2. It equals minus the quantity when nothing was ordered.
    /// </summary>
    private decimal RemainingQuantity => DocumentLine.OrderedQuantity - DocumentLine.Quantity;

    /// <summary>
    /// Black when nothing was ordered, green on an exact match, and red otherwise, including
    /// over-delivery. For example, ordered 10 with quantity 12 is red, and ordered 10 with quantity
    /// 10 is green.
    /// </summary>
    private string QuantityColor
    {
        get
        {
            if (DocumentLine.OrderedQuantity == 0M)
            {
                return "black";
            }
            else if (DocumentLine.Quantity == DocumentLine.OrderedQuantity)
            {
                return Colors.Green.Darken1;
            }
            else
            {
                return Colors.Red.Darken1;
            }
        }
    }

    /// <summary>
    /// Sequence numbers are literal constants tied to their place in the code, which is what
    /// Blazor's diffing relies on to match frames between renders. Reordering or reusing them
    /// across different positions would confuse the diff.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudCard>(0);
        builder.AddMultipleAttributes(1, AdditionalAttributes);
        builder.AddComponentParameter(2, "Class", "mb-1 rounded-0");
        // A selected line is marked only by a gray 2px border, and unselected lines get an empty
        // style.
        builder.AddComponentParameter(3, "Style", IsSelected ? "border: 2px solid gray" : "");
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(cardBuilder =>
        {
            cardBuilder.OpenComponent<MudCardContent>(5);
            cardBuilder.AddComponentParameter(6, "Style", "padding: 5px");
            // The card body is drawn by BuildCardContent, which continues the sequence numbering
            // from 8 so that no frame shares a number with the wrapper.
            cardBuilder.AddAttribute(7, "ChildContent", (RenderFragment)BuildCardContent);
            cardBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds three blocks in order: a header row with the product name and an optional add button,
    /// a quantity paragraph, and a list of allocation rows.
    /// </summary>
    private void BuildCardContent(RenderTreeBuilder builder)
    {
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "d-flex align-center justify-space-between");
        builder.OpenElement(10, "div");
        builder.OpenElement(11, "p");
        builder.AddAttribute(12, "class", "m-0");
        builder.AddContent(13, DocumentLine.Product?.Name);
        builder.CloseElement();
        builder.CloseElement();

        if (!IsViewMode)
        {
            builder.OpenComponent<MudButton>(14);
            // Passing this as the receiver makes the component re-render after the handler
            // finishes.
            builder.AddComponentParameter(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleAddDocumentLineAllocationClick));
            builder.AddComponentParameter(16, "Style", "min-width: 35px; height: 35px");
            builder.AddComponentParameter(17, "Class", "rounded-0");
            builder.AddAttribute(18, "ChildContent", (RenderFragment)(iconBuilder =>
                iconBuilder.AddMarkupContent(19, "<i class=\"fa-sharp fa-light fa-plus\"></i>")));
            builder.CloseComponent();
        }

        builder.CloseElement();

        // Stays zero when nothing was ordered, so the missing label below cannot appear. For
        // example, ordered 10 with quantity 7.5 gives 2.5, and the line reads "7.5 / 10" followed
        // by the unit and the missing amount.
        decimal missingQuantity = 0M;
        if (DocumentLine.OrderedQuantity > 0M)
        {
            missingQuantity = DocumentLine.OrderedQuantity - DocumentLine.Quantity;
        }

        builder.OpenElement(20, "p");
        builder.AddAttribute(21, "class", "m-0");

        builder.OpenElement(22, "span");
        builder.AddAttribute(23, "style", "color: " + QuantityColor);
        builder.AddContent(24, DocumentLine.Quantity.ToString(QuantityFormat, CultureInfo.InvariantCulture));
        builder.CloseElement();

        // The "/ ordered" part is shown only for a positive ordered quantity, so a line with no
        // order shows just its own quantity and unit.
        if (DocumentLine.OrderedQuantity > 0M)
        {
            builder.AddMarkupContent(25, "<span> / </span> ");
            builder.OpenElement(26, "span");
            builder.AddContent(27, DocumentLine.OrderedQuantity.ToString(QuantityFormat, CultureInfo.InvariantCulture));
            builder.CloseElement();
        }

        builder.OpenElement(28, "span");
        // The non-breaking space keeps the unit name on the same visual line as the number before
        // it.
        builder.AddContent(29, "\u00A0");
        builder.AddContent(30, DocumentLine.UOM?.Name);
        builder.CloseElement();

        // Hidden on over-delivery as well, because missingQuantity is then negative.
        if (DocumentLine.OrderedQuantity > 0M && missingQuantity > 0M)
        {
            builder.OpenElement(31, "span");
            builder.AddAttribute(32, "class", "m-0");
            builder.AddAttribute(33, "style", "font-size: 0.8em; font-weight: bold");
            builder.AddContent(34, " | Em falta: ");
            builder.OpenElement(35, "span");
            builder.AddAttribute(36, "style", "color: " + Colors.Red.Darken1);
            builder.AddContent(37, missingQuantity.ToString(QuantityFormat, CultureInfo.InvariantCulture));
            builder.CloseElement();
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.AddMarkupContent(38, " ");

        builder.OpenElement(39, "div");
        builder.AddAttribute(40, "class", "ml-1 mt-2");

        // A null allocation collection is treated as empty, so the list renders no rows instead of
        // throwing.
        foreach (var documentLineAllocation in DocumentLine.DocumentLineAllocations ?? new ObservableCollection<DocumentLineAllocationModel>())
        {
            builder.OpenElement(41, "div");
            builder.AddAttribute(42, "class", "d-flex justify-space-between align-center mt-1");
            builder.OpenElement(43, "div");

            builder.OpenElement(44, "div");
            builder.AddAttribute(45, "class", "d-flex");
            builder.OpenElement(46, "div");
            builder.AddAttribute(47, "style", "font-weight: bold");
            builder.OpenElement(48, "span");
            builder.AddContent(49, documentLineAllocation.Quantity.ToString(QuantityFormat, CultureInfo.InvariantCulture));
            builder.CloseElement();
            builder.AddMarkupContent(50, " ");
            builder.OpenElement(51, "span");
            builder.AddContent(52, documentLineAllocation.UOM?.Name);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(53, " ");

            builder.OpenElement(54, "div");
            if (documentLineAllocation.ProductPackaging != null)
            {
                builder.OpenElement(55, "span");
                builder.AddAttribute(56, "style", "font-weight: bold");
                builder.AddMarkupContent(57, "<i class=\"fa-sharp fa-light fa-box\"></i> ");
                builder.AddContent(58, documentLineAllocation.ProductPackaging.Name);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(59, " ");

            // Without a destination handling unit, only a gray pallet icon is shown. Otherwise the
            // icon is followed by the unit's identifier.
            builder.OpenElement(60, "div");
            if (documentLineAllocation.DestinationHandlingUnit == null)
            {
                builder.AddMarkupContent(61, "<span><i class=\"fa-sharp fa-light fa-pallet-boxes\" style=\"color: gray\"></i></span>");
            }
            else
            {
                builder.OpenElement(62, "span");
                builder.AddMarkupContent(63, "<i class=\"fa-sharp fa-light fa-pallet-boxes\"></i> ");
                builder.AddContent(64, documentLineAllocation.DestinationHandlingUnit.HandlingUnitIdentifier);
                builder.CloseElement();
            }
            builder.CloseElement();

            // Lot details appear only for products whose stock tracking type code is "lot".
            // Outgoing operations show the internal lot code, and every other operation type shows
            // the supplier's lot code.
            if (documentLineAllocation.Product.StockTrackingType.Code == "lot")
            {
                if (OperationType.Code == OperationTypeCode.Outgoing)
                {
                    builder.OpenElement(65, "div");
                    // Both a missing lot and a blank code fall back to the gray barcode icon.
                    if (documentLineAllocation.Lot == null || string.IsNullOrWhiteSpace(documentLineAllocation.Lot.Code))
                    {
                        builder.AddMarkupContent(66, "<span><i class=\"fa-sharp fa-light fa-barcode mr-1\" style=\"color: gray\"></i></span>");
                    }
                    else
                    {
                        builder.OpenElement(67, "span");
                        builder.AddMarkupContent(68, "<i class=\"fa-sharp fa-light fa-barcode mr-1\"></i> ");
                        builder.AddContent(69, documentLineAllocation.Lot.Code);
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                }
                else
                {
                    builder.OpenElement(70, "div");
                    if (documentLineAllocation.Lot == null || string.IsNullOrWhiteSpace(documentLineAllocation.Lot.SupplierLotCode))
                    {
                        builder.AddMarkupContent(71, "<span><i class=\"fa-sharp fa-light fa-barcode mr-1\" style=\"color: gray\"></i></span>");
                    }
                    else
                    {
                        builder.OpenElement(72, "span");
                        builder.AddMarkupContent(73, "<i class=\"fa-sharp fa-light fa-barcode mr-1\"></i> ");
                        builder.AddContent(74, documentLineAllocation.Lot.SupplierLotCode);
                        builder.CloseElement();
                    }
                    builder.CloseElement();
                }
            }

            // Raw egg products show two extra cells, a lay date and an egg producer code, each
            // replaced by a gray icon when absent or blank.
            if (documentLineAllocation.Product.ProductType.Code == "rawegg")
            {
                builder.OpenElement(75, "div");
                if (documentLineAllocation.Lot?.LayDate.HasValue == true)
                {
                    builder.OpenElement(76, "span");
                    builder.AddMarkupContent(77, "<i class=\"fa-sharp fa-light fa-calendar mr-1\"></i> ");
                    // The "d" format gives the short date pattern of the current culture, unlike
                    // the quantities, which use the invariant culture.
                    builder.AddContent(78, documentLineAllocation.Lot?.LayDate?.ToString("d"));
                    builder.CloseElement();
                }
                else
                {
                    builder.AddMarkupContent(79, "<span><i class=\"fa-sharp fa-light fa-calendar mr-1\" style=\"color: gray\"></i></span>");
                }
                builder.CloseElement();

                builder.OpenElement(80, "div");
                if (!string.IsNullOrWhiteSpace(documentLineAllocation.Lot?.EggProducerCode))
                {
                    builder.OpenElement(81, "span");
                    builder.AddMarkupContent(82, "<i class=\"fa-sharp fa-light fa-egg mr-1\"></i> ");
                    builder.AddContent(83, documentLineAllocation.Lot?.EggProducerCode);
                    builder.CloseElement();
                }
                else
                {
                    builder.AddMarkupContent(84, "<span><i class=\"fa-sharp fa-light fa-egg mr-1\" style=\"color: gray\"></i></span>");
                }
                builder.CloseElement();
            }

            // Packaged egg products show the best-before date, written straight into the row's
            // content block without a wrapping div.
            if (documentLineAllocation.Product.ProductType.Code == "packagedegg")
            {
                if (documentLineAllocation.Lot?.BestBeforeDate.HasValue == true)
                {
                    builder.OpenElement(85, "span");
                    builder.AddMarkupContent(86, "<i class=\"fa-sharp fa-light fa-calendar mr-1\"></i> ");
                    builder.AddContent(87, documentLineAllocation.Lot?.BestBeforeDate?.ToString("d"));
                    builder.CloseElement();
                }
                else
                {
                    builder.AddMarkupContent(88, "<span><i class=\"fa-sharp fa-light fa-calendar mr-1\" style=\"color: gray\"></i></span>");
                }
            }

            builder.CloseElement();
            builder.AddMarkupContent(89, " ");

            builder.OpenElement(90, "div");
            builder.AddAttribute(91, "class", "d-flex");

            // All row actions are omitted in view mode, leaving only the data cells.
            if (!IsViewMode)
            {
                if (OperationType.Code == OperationTypeCode.Incoming)
                {
                    builder.OpenComponent<MudButton>(92);
                    builder.AddComponentParameter(93, "Variant", Variant.Filled);
                    builder.AddComponentParameter(94, "Size", Size.Small);
                    builder.AddComponentParameter(95, "Style", "min-width: 35px; height: 35px; background-color: #1b6ec2");
                    builder.AddComponentParameter(96, "Class", "p-1 rounded-0");
                    // The lambda captures the foreach variable, which C# scopes per iteration, so
                    // each button acts on its own row's allocation.
                    builder.AddComponentParameter(97, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs e) => HandleDuplicateDocumentLineAllocationClick(documentLineAllocation)));
                    // Duplication is disabled until the allocation has a destination handling
                    // unit.
                    builder.AddComponentParameter(98, "Disabled", documentLineAllocation.DestinationHandlingUnit == null);
                    builder.AddAttribute(99, "ChildContent", (RenderFragment)(iconBuilder =>
                        iconBuilder.AddMarkupContent(100, "<i class=\"fa-sharp fa-light fa-clone\"></i>")));
                    builder.CloseComponent();
                }

                builder.OpenComponent<MudButton>(101);
                builder.AddComponentParameter(102, "Variant", Variant.Filled);
                builder.AddComponentParameter(103, "Size", Size.Small);
                builder.AddComponentParameter(104, "Style", "min-width: 35px; height: 35px");
                builder.AddComponentParameter(105, "Class", "p-1 ml-2 rounded-0");
                builder.AddComponentParameter(106, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs e) => HandleEditDocumentLineAllocationClick(documentLineAllocation)));
                builder.AddAttribute(107, "ChildContent", (RenderFragment)(iconBuilder =>
                    iconBuilder.AddMarkupContent(108, "<i class=\"fa-sharp fa-light fa-pen-to-square\"></i>")));
                builder.CloseComponent();

                builder.OpenComponent<MudButton>(109);
                builder.AddComponentParameter(110, "Variant", Variant.Filled);
                builder.AddComponentParameter(111, "Size", Size.Small);
                builder.AddComponentParameter(112, "Style", "min-width: 35px; height: 35px; background-color: #a50d0d");
                builder.AddComponentParameter(113, "Class", "p-1 ml-3 rounded-0");
                // Deletion is handled by this component rather than forwarded to the parent.
                builder.AddComponentParameter(114, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs e) => DeleteDocumentLineAllocation(documentLineAllocation)));
                builder.AddAttribute(115, "ChildContent", (RenderFragment)(iconBuilder =>
                    iconBuilder.AddMarkupContent(116, "<i class=\"fa-sharp fa-light fa-trash\"></i>")));
                builder.CloseComponent();
            }

            builder.CloseElement();
            builder.CloseElement();
        }

        builder.CloseElement();
    }

    /// <summary>
    /// Passes the whole line up, so the parent decides how to create the new allocation.
    /// </summary>
    private async Task HandleAddDocumentLineAllocationClick()
    {
        await OnAddDocumentLineAllocationClick.InvokeAsync(DocumentLine);
    }

    /// <summary>
    /// Sends the line together with the allocation as a tuple, so the parent knows which line the
    /// copy belongs to.
    /// </summary>
    private async Task HandleDuplicateDocumentLineAllocationClick(DocumentLineAllocationModel documentLineAllocationModel)
    {
        await OnDuplicateDocumentLineAllocationClick.InvokeAsync((DocumentLine, documentLineAllocationModel));
    }

    private async Task HandleEditDocumentLineAllocationClick(DocumentLineAllocationModel documentLineAllocationModel)
    {
        await OnEditDocumentLineAllocationClick.InvokeAsync((DocumentLine, documentLineAllocationModel));
    }

    /// <summary>
    /// This adds the line's remaining quantity to the allocation's quantity, then recalculates the line
    /// total from its allocations.
    /// </summary>
    protected void AddRemainingQuantity(DocumentLineAllocationModel documentLineAllocation)
    {
        // The remaining amount is read before RecalculateQuantity runs, so it reflects the line
        // total from before this change. For example, ordered 10, line quantity 6 and allocation 2
        // give remaining 4, and the allocation becomes 6. With nothing ordered and a line quantity
        // of 5, the allocation drops by 5.
        documentLineAllocation.Quantity += RemainingQuantity;
        DocumentLine.RecalculateQuantity();
    }

    /// <summary>
    /// Opens a QuantityDialog pre-filled with 1 and adds the entered amount to the allocation,
    /// rather than replacing the current quantity.
    /// </summary>
    protected async Task AddCustomQuantity(DocumentLineAllocationModel documentLineAllocation)
    {
        var dialogOptions = new DialogOptions()
        {
            Position = DialogPosition.TopCenter
        };

        var parameters = new DialogParameters<QuantityDialog>
        {
            { x => x.Quantity, 1M }
        };

        // The first await opens the dialog and returns a reference, and the second waits until the
        // user closes it.
        var result = await (await DialogService.ShowAsync<QuantityDialog>(null, parameters, dialogOptions)).Result;

        // A result with no data leaves the allocation unchanged, and so does data that is not a
        // decimal.
        if (result != null && result.Data != null)
        {
            if (result.Data is decimal quantity)
            {
                documentLineAllocation.Quantity += quantity;
                DocumentLine.RecalculateQuantity();
            }
        }
    }

    /// <summary>
    /// Like AddCustomQuantity, but the dialog opens with the allocation's current quantity and the
    /// entered value replaces it. For example, changing 4 to 6 sets 6, not 10.
    /// </summary>
    protected async Task SetQuantity(DocumentLineAllocationModel documentLineAllocation)
    {
        var dialogOptions = new DialogOptions()
        {
            Position = DialogPosition.TopCenter
        };

        var parameters = new DialogParameters<QuantityDialog>
        {
            { x => x.Quantity, documentLineAllocation.Quantity }
        };

        var result = await (await DialogService.ShowAsync<QuantityDialog>(null, parameters, dialogOptions)).Result;

        if (result != null && result.Data != null)
        {
            if (result.Data is decimal quantity)
            {
                documentLineAllocation.Quantity = quantity;
                DocumentLine.RecalculateQuantity();
            }
        }
    }

    /// <summary>
    /// Opens the quality-control dialog with the component's current model and keeps whatever model
    /// the dialog returns. The allocation argument plays no part in the dialog or its result.
    /// </summary>
    protected async Task ShowQualityControl(DocumentLineAllocationModel documentLineAllocation)
    {
        DialogOptions dialogOptions = new()
        {
            Position = DialogPosition.TopCenter,
            MaxWidth = MaxWidth.ExtraSmall,
            FullWidth = true
        };

        var parameters = new DialogParameters<QualityControlDialog>
        {
            { x => (x.DummyQualityControlModel), this.DummyQualityControlModel },
        };

        var result = await (await DialogService.ShowAsync<QualityControlDialog>(null, parameters, dialogOptions)).Result;

        if (result != null && result.Data != null)
        {
            if (result.Data is DummyQualityControlModel {  } dummyQualityControlModel)
            {
                // Replacing the model changes the colour QualityControlColor computes the next
                // time it is read.
                this.DummyQualityControlModel = dummyQualityControlModel;
            }
        }
    }

    /// <summary>
    /// Order matters here: the allocation is removed first, then the line total is recalculated,
    /// then the component re-renders, and only then is the parent told, so the parent sees the
    /// final state.
    /// </summary>
    protected void DeleteDocumentLineAllocation(DocumentLineAllocationModel documentLineAllocation)
    {
        DocumentLine.DocumentLineAllocations.Remove(documentLineAllocation);
        DocumentLine.RecalculateQuantity();
        // Called explicitly because this method also runs outside the click path, as a protected
        // member, where no automatic re-render follows.
        StateHasChanged();

        OnDocumentLineAllocationDeleted?.Invoke(DocumentLine);
    }
}
