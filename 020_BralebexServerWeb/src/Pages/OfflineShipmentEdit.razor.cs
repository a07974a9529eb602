/*
 * Edits one offline shipment on a scan terminal, loaded from the barcode in the route.
 * Initialization checks the barcode, terminal and series, subscribes to the layout's text input
 * and loads the shipment. Scanned text goes to an open allocation dialog if one has registered a
 * handler, and otherwise through the barcode processor, which resolves a product or handling-unit
 * stock for LoadProductAsync. LoadProductAsync opens the allocation detail dialog and adds the
 * returned allocation to an existing line or a new one. Saving, packing into SSCC handling units,
 * finishing and cancelling all go through SaveAsync and then reload or leave the page. The render
 * tree is built by hand and hides every editing control while the document is in view mode.
 */
using Blazored.LocalStorage;
using Bralebex.Client.Processors;
using Bralebex.Client.Services;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Core.Validators;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Events.Services;
using Bralebex.Server.Web.Components;
using Bralebex.Server.Web.Dialogs;
using Bralebex.Server.Web.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using MudBlazor.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CloneExtensions;

namespace Bralebex.Server.Web.Pages;

/// <summary>
/// The Barcode route segment fills the Barcode parameter. OnInitializedAsync uses it to find the
/// shipment through FindByBarcodeAsync, and the page title shows it.
/// </summary>
[Route("/offline-shipments/{Barcode}")]
public class OfflineShipmentEdit : ComponentBase, IAsyncDisposable
{
    // -------------------------
    // Services
    // -------------------------

    [Inject] private BarcodeProcessor BarcodeProcessor { get; set; } = null!;
    [Inject] private ITerminalService TerminalService { get; set; } = null!;
    [Inject] private ISnackbar Snackbar { get; set; } = null!;
    [Inject] private ISeriesService SeriesService { get; set; } = null!;
    [Inject] private ISequenceCounterService SequenceCounterService { get; set; } = null!;
    [Inject] private IProductService ProductService { get; set; } = null!;
    [Inject] private IOfflineShipmentService OfflineShipmentService { get; set; } = null!;
    [Inject] private LayoutService LayoutService { get; set; } = null!;
    /// <summary>
    /// Used only when a scan resolves to a handling unit, to read that unit's stock at the
    /// shipment's origin location.
    /// </summary>
    [Inject] private IInventoryService InventoryService { get; set; } = null!;
    /// <summary>
    /// Turns the SSCC of a scanned GS1 pallet label into a handling-unit id before the scan is
    /// classified.
    /// </summary>
    [Inject] private IHandlingUnitService HandlingUnitService { get; set; } = null!;
    /// <summary>
    /// Used only in view mode, to reload the shipment when the server reports an update to it.
    /// </summary>
    [Inject] private IEntityEventStore EntityEventStore { get; set; } = null!;
    [Inject] private IDocumentService DocumentService { get; set; } = null!;
    [Inject] private IDialogService DialogService { get; set; } = null!;
    [Inject] private IDiagnosticsService DiagnosticsService { get; set; } = null!;
    [Inject] private ICompanyService CompanyService { get; set; } = null!;
    [Inject] private IJSRuntime JSRuntime { get; set; } = null!;
    [Inject] private NavigationManager NavigationManager { get; set; } = null!;
    /// <summary>
    /// Serves both printing paths: the shipment document, and pallet labels looked up by SSCC.
    /// </summary>
    [Inject] private ApiPrintServerService ApiPrintServerService { get; set; } = null!;

    // -------------------------
    // Parameters
    // -------------------------

    [Parameter]
    public string Barcode { get; set; } = string.Empty;

    // -------------------------
    // State
    // -------------------------

    #region State

    private Company _company = null!;

    /// <summary>
    /// Starts as an empty model so the property getters (DocumentTitle, isViewMode,
    /// ShowSaveAndClose) have something to read if initialization exits before loading.
    /// LoadOfflineShipmentAsyncCore replaces it wholesale on every load.
    /// </summary>
    private OfflineShipmentModel offlineShipmentModel = new OfflineShipmentModel();
    private List<EggProductionSystem> EggProductionSystems = new List<EggProductionSystem>();
    /// <summary>
    /// Used by ValidateHeader and ValidateLines, which SaveAsync calls in that order before
    /// anything is sent to the server.
    /// </summary>
    private OfflineShipmentValidator _offlineShipmentValidator = new OfflineShipmentValidator();

    // Barcode processing guard - prevents concurrent processing from rapid scanner input
    private int _isProcessingBarcode;

    #endregion

    // -------------------------
    // UI State
    // -------------------------

    private bool isLoading;
    /// <summary>
    /// Registration token from EntityEventStore. It is set only when the page opens in view mode,
    /// and DisposeAsync disposes it.
    /// </summary>
    private IDisposable? offlineShipmentUpdatedHandler;

    /// <summary>
    /// Supplied by the layout. OnInitializedAsync shows the loader just before the first awaited
    /// call and hides it once loading completes.
    /// </summary>
    [CascadingParameter(Name = "ChangeLoaderVisibility")]
    public Action<bool> ChangeLoaderVisibility { get; set; } = null!;

    /// <summary>
    /// Forwarded unchanged to the gear button in the header.
    /// </summary>
    [CascadingParameter(Name = "OnTerminalSettingsClick")]
    public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }

    /// <summary>
    /// Supplies the series checked at startup, the document print options and the pallet-label
    /// printer settings.
    /// </summary>
    [CascadingParameter(Name = "CurrentTerminal")]
    public required TerminalModel CurrentTerminal { get; set; }

    private string Title => Barcode;

    /// <summary>
    /// Counts the shipment's lines and gives 0 when the model or its line list is null.
    /// </summary>
    private int LineCount =>
        offlineShipmentModel?.OfflineShipmentLines?.Count() ?? 0;

    // Convenience UI bindings (avoid touching Id/States at call sites)
    private bool DocIsNull => offlineShipmentModel == null;

    /// <summary>
    /// A model without an Id has never been saved, so it gets the creation title. A saved one shows
    /// the route barcode.
    /// </summary>
    private string DocumentTitle
    {
        get
        {
            if (offlineShipmentModel.Id == null)
            {
                return "Criar Expedição Offline";
            }

            return $"Expedição Offline {Barcode}";
        }
    }

    /// <summary>
    /// Within the save menu, which renders only outside view mode, the status is already Open, so
    /// this item appears there.
    /// </summary>
    private bool ShowSaveAndClose => offlineShipmentModel.OfflineShipmentStatusCode == OfflineShipmentStatusCode.Open;

    /// <summary>
    /// Shares the Open-status condition with ShowSaveAndClose, so both menu items appear together.
    /// </summary>
    private bool ShowCancelDocument => offlineShipmentModel.OfflineShipmentStatusCode == OfflineShipmentStatusCode.Open;

    #region View State

    /// <summary>
    /// True when a reload marked the model locked or when the status has left Open, for example
    /// after finishing or cancelling. In view mode scans are ignored, the edit and save controls
    /// are hidden, and each line component receives IsViewMode.
    /// </summary>
    private bool isViewMode =>
        (offlineShipmentModel.IsLocked || offlineShipmentModel.OfflineShipmentStatusCode !=
         OfflineShipmentStatusCode.Open);

    #endregion

    /// <summary>
    /// Holds a line object of the current model. Rendering, selection and deletion compare it by
    /// reference, not by content.
    /// </summary>
    private OfflineShipmentLineModel selectedLine;

    /// <summary>
    /// The prompt in the bar above the lines. It asks for a lot only when the selected line's
    /// product has the stock tracking type code "lot"; otherwise, and with no selection, it asks
    /// for a product or handling-unit code.
    /// </summary>
    private string OperationDescription
    {
        get
        {
            const string defaultText = "Leia Código do Produto/Volume";

            if (selectedLine is null)
            {
                return defaultText;
            }

            if (selectedLine.Product.StockTrackingType.Code == "lot")
            {
                return "Leia Lote do Produto";
            }

            return defaultText;
        }
    }

    // -------------------------
    // Layout
    // -------------------------

    private const string ToolbarButtonStyle = "background: #4B5563; color: #E5E7EB !important; height: 40px; min-width: 40px";
    /// <summary>
    /// SVG path markup used as the dropdown icon of both the print menu and the save menu.
    /// </summary>
    private const string MenuIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M7 10l5 5 5-5z\"/>";

    /// <summary>
    /// The sequence numbers are fixed constants, so Blazor can match each position between renders.
    /// The line loop reuses 65–72 on every pass, which is how repeated content is expected to be
    /// numbered.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // These rules target MudBlazor's menu classes, so they restyle the print and save menus
        // rendered further down.
        builder.AddMarkupContent(0, "<style>\n    .mud-menu-list {\n        padding: 0 10px;\n        background: #1F2937;\n    }\n\n    .mud-menu-item {\n        margin: 10px 0;\n    }\n\n    .mud-menu-item-text {\n        text-transform: uppercase;\n        text-align: center;\n        font-size: .875rem;\n    }\n\n</style>\n\n");

        builder.OpenComponent<PageTitle>(1);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(b => b.AddContent(3, Title)));
        builder.CloseComponent();

        // While loading, only the page title is rendered. The body waits until the shipment model
        // has been loaded.
        if (isLoading)
        {
            return;
        }

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "style", "height: 100%; background:black; font-size: 12px");
        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "d-flex flex-column");
        builder.AddAttribute(8, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

        // Header
        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", "d-flex");
        builder.AddAttribute(11, "style", "color: white; background:black");

        builder.OpenElement(12, "div");
        builder.OpenComponent<MudButton>(13);
        builder.AddComponentParameter(14, "Class", "rounded-0");
        // The back arrow returns to the offline shipment list through GoBack.
        builder.AddComponentParameter(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
        builder.AddComponentParameter(16, "Style", "width: 48px; height: 48px; min-width:0");
        builder.AddAttribute(17, "ChildContent", (RenderFragment)(b => b.AddMarkupContent(18, "<i class=\"fa-sharp fa-light fa-chevron-left\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(20, "div");
        builder.AddAttribute(21, "class", "d-flex flex-grow-1 px-1 flex-column");
        builder.AddAttribute(22, "style", "font-size: 11px; overflow: hidden;");
        builder.OpenElement(23, "div");
        builder.OpenElement(24, "div");
        builder.AddAttribute(25, "style", "text-align: center; color: white; font-weight: bold; font-style: italic;");
        builder.AddContent(26, DocumentTitle);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(28, "div");
        builder.AddAttribute(29, "style", "overflow: hidden; text-overflow: ellipsis; color: #E5E7EB;");
        builder.OpenElement(30, "div");
        builder.AddMarkupContent(31, "<i class=\"fa-sharp fa-light fa-warehouse mr-1\"></i> ");
        // The null-conditional chains let the header render even when the origin location or the
        // customer is missing.
        builder.AddContent(32, offlineShipmentModel?.OriginLocation?.Name);
        builder.CloseElement();
        builder.OpenElement(34, "div");
        builder.AddMarkupContent(35, "<i class=\"fa-sharp fa-light fa-user mr-1\"></i> ");
        builder.AddContent(36, offlineShipmentModel?.Customer?.Name);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(38, "div");
        builder.OpenComponent<MudButton>(39);
        builder.AddComponentParameter(40, "Class", "rounded-0");
        builder.AddComponentParameter(41, "Style", "width: 48px; height: 48px; min-width:0");
        // The settings callback cascaded from the layout is wired straight to this button.
        builder.AddComponentParameter(42, "OnClick", OnTerminalSettingsClick);
        builder.AddAttribute(43, "ChildContent", (RenderFragment)(b => b.AddMarkupContent(44, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();

        // Content
        builder.OpenElement(46, "div");
        builder.AddAttribute(47, "class", "relative d-flex flex-column flex-grow-1");
        builder.AddAttribute(48, "style", "overflow: hidden");

        builder.OpenElement(49, "div");
        builder.AddAttribute(50, "class", "relative d-flex flex-column");
        builder.OpenElement(51, "div");
        builder.AddAttribute(52, "class", "w-100 p-2 d-flex align-center justify-center");
        builder.AddAttribute(53, "style", $"color: {Colors.BlueGray.Lighten4}; background:{Colors.BlueGray.Darken4}; font-size: 12px");
        builder.OpenElement(54, "span");
        builder.AddMarkupContent(55, "<i class=\"fa-sharp fa-light fa-tag mr-1\"></i> ");
        builder.OpenElement(56, "span");
        builder.AddContent(57, OperationDescription);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        // Lines
        builder.OpenElement(59, "div");
        builder.AddAttribute(60, "class", "relative d-flex flex-column flex-grow-1");
        builder.AddAttribute(61, "style", " overflow: auto");
        builder.OpenElement(62, "div");
        builder.AddAttribute(63, "class", "p-1 d-flex flex-column flex-grow-1");
        builder.AddAttribute(64, "style", "background-color: " + Colors.Gray.Lighten3 + ";");

        // Each line gets its own OfflineShipmentLineComponent. The delete, add and edit callbacks
        // come back to this page's handlers.
        if (offlineShipmentModel != null)
        {
            foreach (var offlineShipmentLine in offlineShipmentModel.OfflineShipmentLines)
            {
                builder.OpenComponent<OfflineShipmentLineComponent>(65);
                builder.AddComponentParameter(66, "OfflineShipmentLine", offlineShipmentLine);
                // Passed as a plain Action rather than an EventCallback, which is why the handler
                // calls StateHasChanged itself.
                builder.AddComponentParameter(67, "OnOfflineShipmentLineAllocationDeleted", (Action<OfflineShipmentLineModel>)HandleOfflineShipmentLineAllocationDeleted);
                builder.AddComponentParameter(68, "OnAddOfflineShipmentLineAllocationClick", EventCallback.Factory.Create<OfflineShipmentLineModel>(this, HandleAddOfflineShipmentLineAllocationClick));
                builder.AddComponentParameter(69, "OnEditOfflineShipmentLineAllocationClick", EventCallback.Factory.Create<(OfflineShipmentLineModel, OfflineShipmentLineAllocationModel)>(this, HandleEditOfflineShipmentLineAllocationClick));
                // Only the line that selectedLine references is highlighted; reference equality is
                // used so two lines with equal content are never both highlighted.
                builder.AddComponentParameter(70, "IsSelected", ReferenceEquals(selectedLine, offlineShipmentLine));
                builder.AddComponentParameter(71, "IsViewMode", isViewMode);
                // The foreach variable is scoped to each pass, so every lambda targets its own
                // line.
                builder.AddComponentParameter(72, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => HandleLineClick(offlineShipmentLine)));
                builder.CloseComponent();
            }
        }

        builder.CloseElement();
        builder.CloseElement();

        // Footer
        builder.OpenElement(74, "div");
        builder.AddAttribute(75, "class", "d-flex justify-content-between p-1");
        builder.AddAttribute(76, "style", "color: #E5E7EB; background:#1F2937;");

        builder.OpenElement(77, "div");
        // Add, pack and delete appear only while the document is editable.
        if (!isViewMode)
        {
            builder.OpenComponent<MudButton>(78);
            builder.AddComponentParameter(79, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddProduct));
            builder.AddComponentParameter(80, "Style", ToolbarButtonStyle);
            builder.AddComponentParameter(81, "Class", "rounded-0");
            builder.AddAttribute(82, "ChildContent", (RenderFragment)(b => b.AddMarkupContent(83, "<i class=\"fa-sharp fa-light fa-plus\"></i>")));
            builder.CloseComponent();
            builder.AddMarkupContent(84, "\n");
            builder.OpenComponent<MudButton>(85);
            builder.AddComponentParameter(86, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, PackLines));
            builder.AddComponentParameter(87, "Style", ToolbarButtonStyle);
            builder.AddComponentParameter(88, "Class", "rounded-0");
            builder.AddAttribute(89, "ChildContent", (RenderFragment)(b => b.AddMarkupContent(90, "<i class=\"fa-sharp fa-light fa-pallet-boxes\"></i>")));
            builder.CloseComponent();
            builder.OpenComponent<MudButton>(91);
            // Deleting is offered only for a selected line with no ordered quantity.
            // DeleteSelectedDocumentLine repeats both checks.
            builder.AddComponentParameter(92, "Disabled", selectedLine == null || selectedLine.OrderedQuantity > 0);
            builder.AddComponentParameter(93, "Variant", Variant.Filled);
            builder.AddComponentParameter(94, "Size", Size.Small);
            builder.AddComponentParameter(95, "Style", "height: 40px; min-width: 40px; background-color: #a50d0d !important; color: #E5E7EB !important;");
            builder.AddComponentParameter(96, "Class", "p-1 ml-3 rounded-0");
            builder.AddComponentParameter(97, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => DeleteSelectedDocumentLine()));
            builder.AddAttribute(98, "ChildContent", (RenderFragment)(b => b.AddMarkupContent(99, "<i class=\"fa-sharp fa-light fa-trash\"></i>")));
            builder.CloseComponent();
        }
        builder.CloseElement();

        builder.OpenElement(101, "div");

        // Print menu
        builder.OpenComponent<MudButtonGroup>(102);
        builder.AddComponentParameter(103, "Class", "ml-3");
        builder.AddAttribute(104, "ChildContent", (RenderFragment)(group =>
        {
            group.OpenComponent<MudButton>(105);
            group.AddComponentParameter(106, "Style", ToolbarButtonStyle);
            group.AddComponentParameter(107, "Class", "rounded-0");
            group.AddAttribute(108, "ChildContent", (RenderFragment)(b => b.AddMarkupContent(109, "<i class=\"fa-sharp fa-light fa-print\"></i>")));
            group.CloseComponent();
            group.AddMarkupContent(110, "\n");
            group.OpenComponent<MudMenu>(111);
            group.AddComponentParameter(112, "Class", "rounded-0");
            group.AddComponentParameter(113, "Style", ToolbarButtonStyle);
            group.AddComponentParameter(114, "Icon", MenuIcon);
            group.AddAttribute(115, "ChildContent", (RenderFragment)(menu =>
            {
                // A document can be printed only after it has been saved, because printing needs
                // its Id.
                if (offlineShipmentModel?.Id != null)
                {
                    menu.OpenComponent<MudMenuItem>(116);
                    menu.AddComponentParameter(117, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => TryPrintDocument(offlineShipmentModel.Id!.Value)));
                    menu.AddComponentParameter(118, "Class", "rounded-0");
                    menu.AddComponentParameter(119, "Style", ToolbarButtonStyle + "; text-transform: uppercase");
                    menu.AddAttribute(120, "ChildContent", (RenderFragment)(b => b.AddContent(121, "Documento")));
                    menu.CloseComponent();
                }

                menu.OpenComponent<MudMenuItem>(122);
                // Passing null sends no SSCC list to the print server, which is the path behind
                // the all-labels item.
                menu.AddComponentParameter(123, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => TryPrintSsccCode(null)));
                menu.AddComponentParameter(124, "Class", "rounded-0");
                menu.AddComponentParameter(125, "Style", ToolbarButtonStyle + "; text-transform: uppercase");
                menu.AddAttribute(126, "ChildContent", (RenderFragment)(b => b.AddContent(127, "Todas as Etiquetas")));
                menu.CloseComponent();
                menu.AddMarkupContent(128, "\n");
                menu.OpenComponent<MudMenuItem>(129);
                // Picks one SSCC from the allocations and prints just that label; see
                // TryPrintLastSsccCode.
                menu.AddComponentParameter(130, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, TryPrintLastSsccCode));
                menu.AddComponentParameter(131, "Class", "rounded-0");
                menu.AddComponentParameter(132, "Style", ToolbarButtonStyle + "; text-transform: uppercase");
                menu.AddAttribute(133, "ChildContent", (RenderFragment)(b => b.AddMarkupContent(134, "Última Etiqueta")));
                menu.CloseComponent();
            }));
            group.CloseComponent();
        }));
        builder.CloseComponent();

        // Save menu
        if (!isViewMode)
        {
            // The save group holds plain save, plus finish and cancel in its dropdown.
            builder.OpenComponent<MudButtonGroup>(135);
            builder.AddComponentParameter(136, "Class", "ml-3");
            builder.AddAttribute(137, "ChildContent", (RenderFragment)(group =>
            {
                group.OpenComponent<MudButton>(138);
                group.AddComponentParameter(139, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveCurrent));
                group.AddComponentParameter(140, "Class", "rounded-0");
                group.AddComponentParameter(141, "Style", ToolbarButtonStyle);
                group.AddAttribute(142, "ChildContent", (RenderFragment)(b => b.AddContent(143, "Gravar")));
                group.CloseComponent();
                group.AddMarkupContent(144, "\n");
                group.OpenComponent<MudMenu>(145);
                group.AddComponentParameter(146, "Class", "rounded-0");
                group.AddComponentParameter(147, "Style", ToolbarButtonStyle);
                group.AddComponentParameter(148, "Icon", MenuIcon);
                group.AddAttribute(149, "ChildContent", (RenderFragment)(menu =>
                {
                    if (ShowSaveAndClose)
                    {
                        menu.OpenComponent<MudMenuItem>(150);
                        menu.AddComponentParameter(151, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveAndClose));
                        menu.AddComponentParameter(152, "Class", "rounded-0");
                        menu.AddComponentParameter(153, "Style", "background: #4CAF50; color: #E5E7EB !important; height: 40px; min-width: 40px; text-transform: uppercase");
                        menu.AddAttribute(154, "ChildContent", (RenderFragment)(b => b.AddContent(155, "Finalizar")));
                        menu.CloseComponent();
                    }

                    if (ShowCancelDocument)
                    {
                        menu.OpenComponent<MudMenuItem>(156);
                        menu.AddComponentParameter(157, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CancelDocument));
                        menu.AddComponentParameter(158, "Class", "rounded-0");
                        menu.AddComponentParameter(159, "Style", "background: #FF6B6B; color: #E5E7EB !important; height: 40px; min-width: 40px; text-transform: uppercase");
                        menu.AddAttribute(160, "ChildContent", (RenderFragment)(b => b.AddContent(161, "Cancelar Documento")));
                        menu.CloseComponent();
                    }
                }));
                group.CloseComponent();
            }));
            builder.CloseComponent();
        }

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Reuses LoadProductAsync with quantity 0 and no packaging, lot or date. The line already
    /// exists, so no confirmation is asked, and the quantity is raised to 1 before the dialog
    /// opens.
    /// </summary>
    protected async Task HandleAddOfflineShipmentLineAllocationClick(OfflineShipmentLineModel offlineShipmentLineModel)
    {
        if (offlineShipmentLineModel.Product is null)
        {
            return;
        }

        await LoadProductAsync(offlineShipmentLineModel.Product.Id!.Value, null, null, null, 0);
    }

    /// <summary>
    /// Opens the allocation detail dialog on the chosen allocation. If a result comes back, it
    /// swaps in a new allocation model at the same position and recomputes the line quantity.
    /// </summary>
    protected async Task HandleEditOfflineShipmentLineAllocationClick(
        (OfflineShipmentLineModel, OfflineShipmentLineAllocationModel) data)
    {
        (OfflineShipmentLineModel offlineShipmentLineModel, OfflineShipmentLineAllocationModel offlineShipmentLineAllocationModel) = data;

        var newOfflineShipmentLineAllocation = await ShowOfflineShipmentLineAllocationDetailDialog(
            offlineShipmentLineAllocationModel.GetEntity(),
            offlineShipmentLineModel.GetEntity());

        if (newOfflineShipmentLineAllocation == null)
        {
            return;
        }

        var index = offlineShipmentLineModel.OfflineShipmentLineAllocations.IndexOf(offlineShipmentLineAllocationModel);
        // If the allocation is no longer in the line's list when the dialog closes, the edited
        // result is dropped.
        if (index == -1)
        {
            return;
        }

        offlineShipmentLineModel.OfflineShipmentLineAllocations[index] = new OfflineShipmentLineAllocationModel(newOfflineShipmentLineAllocation);
        offlineShipmentLineModel.RecalculateQuantity();
    }

    /// <summary>
    /// Shows the allocation detail dialog full screen. It passes the whole shipment, the line, the
    /// allocation, the shared barcode processor and a callback the dialog can use to register its
    /// own text-input handler. While that handler is set, HandleTextInputAsync sends scanner input
    /// to the dialog instead of the page. The result is the returned allocation, or null when the
    /// dialog is cancelled or returns another data type.
    /// </summary>
    protected async Task<OfflineShipmentLineAllocation?> ShowOfflineShipmentLineAllocationDetailDialog(
        OfflineShipmentLineAllocation offlineShipmentLineAllocation, 
        OfflineShipmentLine offlineShipmentLine)
    {
        // open dialog as fullscreen
        DialogOptions options = new()
        {
            FullScreen = true
        };

        var dialogParameters =
            new DialogParameters<OfflineShipmentLineAllocationDetailDialog>()
            {
                { x => x.OfflineShipment, offlineShipmentModel.GetEntity() },
                { x => x.OfflineShipmentLine, offlineShipmentLine },
                { x => x.OfflineShipmentLineAllocation, offlineShipmentLineAllocation },
                { x => x.BarcodeProcessor, this.BarcodeProcessor},
                { x => x.RegisterTextInputHandler, (Func<string, Task> h) => _dialogTextInputHandler = h }
            };

        // ShowAsync returns once the dialog is open, not when it closes, so the handler registered
        // through RegisterTextInputHandler is cleared only after the dialog result arrives.
        var dialog = await DialogService.ShowAsync<OfflineShipmentLineAllocationDetailDialog>(null, dialogParameters, options);

        var result = await dialog.Result;

        // Cleared for every outcome, including cancel, so later scans go back to page-level
        // barcode processing.
        _dialogTextInputHandler = null;
        if (result != null && result.Data != null)
        {
            if (result.Data is OfflineShipmentLineAllocation selectedOfflineShipmentLineAllocation)
            {
                return selectedOfflineShipmentLineAllocation;
            }
        }

        return null;
    }

    /// <summary>
    /// Opens a full-screen stock search limited to this product at the origin location. It returns
    /// the chosen stock level, or null when there is no origin or nothing is chosen.
    /// </summary>
    private async Task<StockLevel?> SearchStockLevel(Product product)
    {
        if (offlineShipmentModel.OriginLocation is null)
        {
            return null;
        }

        // open dialog as fullscreen
        DialogOptions options = new()
        {
            FullScreen = true,
        };

        var dialogParameters =
            new DialogParameters<StockLevelSearchDialog>()
            {
                { x => x.InventoryFilter, new InventoryFilter { ProductIds = [product.Id!.Value], LocationIds = [offlineShipmentModel.OriginLocation!.Id!.Value] } }
            };

        var dialog = await DialogService.ShowAsync<StockLevelSearchDialog>(null, dialogParameters, options);
        var result = await dialog.Result;
        if (result != null && result.Data != null)
        {
            if (result.Data is StockLevel selectedStockLevel)
            {
                return selectedStockLevel;
            }
        }

        return null;
    }

    /// <summary>
    /// Used after failed startup checks, a missing document, finishing and cancelling. forceLoad
    /// false keeps the navigation inside the running app.
    /// </summary>
    private void GoBack()
    {
        NavigationManager.NavigateTo("/scan-terminal/offline-shipments", forceLoad: false);
    }

    /// <summary>
    /// Removes the given line once it has no ordered quantity and no allocations left. Lines with
    /// an ordered quantity stay even when empty, because they belong to the document's reservation.
    /// </summary>
    private void HandleOfflineShipmentLineAllocationDeleted(OfflineShipmentLineModel offlineShipmentLine)
    {
        if (offlineShipmentLine.OrderedQuantity > 0)
        {
            return;
        }

        // A null allocation list makes this comparison false, so the line counts as empty and is
        // removed.
        if (offlineShipmentLine.OfflineShipmentLineAllocations?.Count > 0)
        {
            return;
        }

        // Remove line
        this.offlineShipmentModel.OfflineShipmentLines.Remove(offlineShipmentLine);

        // Needed because this handler arrives as a plain Action, which does not make Blazor
        // re-render the page.
        StateHasChanged();
    }

    /// <summary>
    /// The three checks run before isLoading is set, so a failed check shows an error and navigates
    /// back without ever showing the loader. The barcode processor and the company are loaded
    /// before text input is subscribed: scans use the processor, and packing needs the company to
    /// create SSCC codes.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // Validate Barcode entity
        if (string.IsNullOrEmpty(Barcode))
        {
            Snackbar.Add("Erro interno: Referencia vazia", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }

        // Validate Terminal
        if (CurrentTerminal is null)
        {
            Snackbar.Add("Erro interno: Terminal não definido", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }

        // Validate Serie
        if (CurrentTerminal.Series is null)
        {
            Snackbar.Add("Erro interno: Serie não definida", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }

        // Keeps BuildRenderTree at the page title only until the document is in place.
        isLoading = true;

        ChangeLoaderVisibility.Invoke(true);

        await BarcodeProcessor.InitializeAsync();

        _company = await CompanyService.GetAsync();

        // Paired with the unsubscription in DisposeAsync.
        LayoutService.TextInput += HandleTextInputAsync;

        // If the barcode matches no shipment, the core loader shows an error and navigates back.
        // The code below still runs and clears the loader.
        await LoadDocumentAsync(Barcode);

        // The update handler is registered only when the page opens read-only. Each reload passes
        // isLocked true, so the page stays in view mode even if the refreshed status is Open
        // again.
        if (isViewMode)
        {
            offlineShipmentUpdatedHandler = EntityEventStore.RegisterHandler<EntityUpdatedEvent<OfflineShipment, Guid>>(evt =>
            {
                // Events for other shipments are ignored.
                if (offlineShipmentModel?.Id != evt.EntityId)
                {
                    return;
                }

                _ = LoadOfflineShipmentAsync(evt.EntityId, isLocked: true);
            });
        }

        isLoading = false;
        ChangeLoaderVisibility.Invoke(false);
    }

    /// <summary>
    /// Called from the LayoutService TextInput event, outside Blazor's own UI event handling, so it
    /// calls StateHasChanged itself and only after a scan succeeds. In view mode input is dropped
    /// before reaching the dialog handler or the barcode processor.
    /// </summary>
    private async Task HandleTextInputAsync(string text)
    {
        if (isViewMode)
        {
            return;
        }

        // If a dialog is open and has registered a text input handler, route to it
        if (_dialogTextInputHandler != null)
        {
            await _dialogTextInputHandler!.Invoke(text);
            return;
        }

        if (await TryProcessBarcodeAsync(text))
        {
            StateHasChanged();
        }
    }

    /// <summary>
    /// Removes the selected line only when it has no ordered quantity and is still in the current
    /// model's list. It runs through an EventCallback, so Blazor re-renders afterwards.
    /// </summary>
    protected void DeleteSelectedDocumentLine()
    {
        if (selectedLine is null)
        {
            return;
        }

        if (selectedLine.OrderedQuantity > 0)
        {
            return;
        }

        int index = offlineShipmentModel.OfflineShipmentLines.IndexOf(selectedLine);
        if (index == -1)
            return;

        offlineShipmentModel.OfflineShipmentLines.RemoveAt(index);
    }

    /// <summary>
    /// Reloads by Id. Save paths use it with the Id returned by SaveAsync; the view-mode update
    /// handler uses it with the event's entity id.
    /// </summary>
    protected async Task LoadOfflineShipmentAsync(Guid id, bool isLocked = false)
    {
        await LoadOfflineShipmentAsyncCore(
        async () =>
        {
            return await OfflineShipmentService.FindByIdAsync(id, OfflineShipmentUtil.Includes);
        },
        isLocked);
    }

    /// <summary>
    /// Initial load by the route barcode, using the same includes as a reload by Id.
    /// </summary>
    protected async Task LoadDocumentAsync(string barcode, bool isLocked = false)
    {
        await LoadOfflineShipmentAsyncCore(
        async () =>
        {
            return await OfflineShipmentService.FindByBarcodeAsync(barcode, OfflineShipmentUtil.Includes);
        },
        isLocked);
    }

    /// <summary>
    /// Shared loader: fetch, then build a new model, mark it locked if asked, and replace the
    /// page's model. Unsaved edits in the old model are lost, so callers reload only after a save
    /// has succeeded or after a server update.
    /// </summary>
    private async Task LoadOfflineShipmentAsyncCore(
        Func<Task<OfflineShipment>> loadOfflineShipmentFunc,
        bool isLocked = false)
    {
        var offlineShipment = await loadOfflineShipmentFunc();
        if (offlineShipment == null)
        {
            // A missing shipment shows an error and leaves the page; the current model is left
            // unchanged.
            Snackbar.Add("Erro interno: Documento não encontrado", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }

        var offlineShipmentModel = new OfflineShipmentModel(offlineShipment);

        if (isLocked)
        {
            offlineShipmentModel.IsLocked = true;
        }

        this.offlineShipmentModel = offlineShipmentModel;

        StateHasChanged();
    }

    /// <summary>
    /// Uses the terminal's print options for document type EXId and returns without a message when
    /// they are invalid. A false result and an exception each raise an error snackbar; an exception
    /// is also logged to the browser console. The busy scope is released when the method returns.
    /// </summary>
    private async Task TryPrintDocument(Guid documentId)
    {
        using var _ = LayoutService.BeginBusy();

        var printOptions = CurrentTerminal.GetDocumentPrintOptions(DocumentType.EXId);
        if (!printOptions.IsValid())
        {
            return;
        }

        try
        {
            var result = await ApiPrintServerService.PrintOfflineShipmentAsync(
                printOptions.PrinterTerminalId!.Value,
                documentId,
                printOptions.Printer!,
                printOptions.ReportFileId,
                printOptions.NumCopies);

            if (!result)
            {
                Snackbar.Add("Ocorreu um erro ao imprimir o documento", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return;
            }
        }
        catch (Exception ex)
        {
            Snackbar.Add($"Erro impressão: {ex.Message}", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            await JSRuntime.InvokeVoidAsync("console.error", $"[Print Error] {ex.Message}\n{ex.StackTrace}");
            return;
        }
    }

    /// <summary>
    /// Collects the distinct non-blank SSCC codes across every allocation and prints only the
    /// greatest as a string. With equal-length numeric codes string order matches numeric order, so
    /// "00012" comes after "00009". No codes gives a warning and prints nothing.
    /// </summary>
    private async Task TryPrintLastSsccCode()
    {
        using var _ = LayoutService.BeginBusy();

        // Collect all distinct SSCC codes for this document's lines
        var allSsccCodes = offlineShipmentModel.OfflineShipmentLines
            .SelectMany(x => x.OfflineShipmentLineAllocations)
            .Select(x => x.HandlingUnitIdentifier)
            .Where(x => !string.IsNullOrWhiteSpace(x))
            .Distinct()
            .ToList();

        if (allSsccCodes.Count == 0)
        {
            Snackbar.Add("Nenhum volume paletizado para imprimir", Severity.Warning, c => c.SnackbarVariant = Variant.Filled);
            return;
        }

        // Get the most recent SSCC (assuming lexicographic order)
        string lastSscc = allSsccCodes.OrderByDescending(x => x).First();
        Snackbar.Add($"A imprimir {lastSscc}", Severity.Warning, c => c.SnackbarVariant = Variant.Filled);

        await TryPrintSsccCode(lastSscc);
    }

    /// <summary>
    /// Needs the terminal's pallet-label printer terminal id, printer name and report; if any is
    /// missing it returns without a message. A given SSCC is sent as a one-item list and null sends
    /// no list. Only one copy is printed. The shipment must already have an Id.
    /// </summary>
    private async Task TryPrintSsccCode(string? ssccCode = null)
    {
        using var _ = LayoutService.BeginBusy();

        if (CurrentTerminal.ExpPalletLabelPrinterTerminalId is null ||
            string.IsNullOrWhiteSpace(CurrentTerminal.ExpPalletLabelPrinter) ||
            string.IsNullOrWhiteSpace(CurrentTerminal.ExpPalletLabelReport))
        {
            return;
        }

        try
        {
            List<string>? ssccCodes = ssccCode != null ? [ssccCode] : null;
            var result = await ApiPrintServerService.PrintOfflinePalletLabelsAsync(
                terminalId: CurrentTerminal.ExpPalletLabelPrinterTerminalId.Value,
                offlineShippingId: offlineShipmentModel.Id!.Value,
                printer: CurrentTerminal.ExpPalletLabelPrinter,
                reportId: CurrentTerminal.ExpPalletLabelReport,
                numCopies: 1,
                ssccCodes: ssccCodes);

            if (!result)
            {
                Snackbar.Add("Ocorreu um erro ao imprimir as etiquetas", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return;
            }
        }
        catch (Exception ex)
        {
            Snackbar.Add($"Erro impressão: {ex.Message}", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            await JSRuntime.InvokeVoidAsync("console.error", $"[Print Error] {ex.Message}\n{ex.StackTrace}");
            return;
        }
    }

    /// <summary>
    /// Builds a new SSCC from the company data and the sequence counter service. On failure it
    /// shows the first error message and returns null.
    /// </summary>
    private async Task<string?> TryCreateSsccCodeAsync()
    {
        var result = await OfflineShipmentUtil.TryCreateSsccCodeAsync(_company, SequenceCounterService);
        if (result.Ok)
        {
            return result.Value;
        }

        Snackbar.Add(result.FirstErrorMessage(), Severity.Error, c => c.SnackbarVariant = Variant.Filled);
        return null;
    }

    /// <summary>
    /// Packs every allocation that can be packed and has no handling-unit identifier. It creates
    /// one new SSCC per product and stamps it on all of that product's allocations. For example,
    /// two unpacked allocations of product A and one of product B use two codes, and both A
    /// allocations share the first. After that it saves, reloads by the returned Id, and prints
    /// each new code in turn on a background task.
    /// </summary>
    public async Task PackLines()
    {
        using var busy = LayoutService.BeginBusy();

        var unpackedLineAllocations = offlineShipmentModel.OfflineShipmentLines
            .SelectMany(dl => dl.OfflineShipmentLineAllocations)
            .Where(dla => dla.CanBePacked &&
                                string.IsNullOrWhiteSpace(dla.HandlingUnitIdentifier))
            .ToList();

        // Nothing to pack gives a warning; no SSCC is created and nothing is saved.
        if (unpackedLineAllocations.Count() == 0)
        {
            Snackbar.Add("Não existem produtos para acondicionar", Severity.Warning, c => c.SnackbarVariant = Variant.Filled);
            return;
        }

        // Group by product_id on the product ordered id
        var groupedLineAllocations = unpackedLineAllocations
            .GroupBy(dla => dla.Product.Id)
            .Select(g => g.ToList())
            .ToList();

        List<string> created = new List<string>();
        foreach (var group in groupedLineAllocations)
        {
            string? createdCode = await TryCreateSsccCodeAsync();
            // Stops at the first failed code creation; TryCreateSsccCodeAsync has already shown
            // the error.
            if (createdCode == null)
            {
                // bail out - cannot create SSCC
                return;
            }

            created.Add(createdCode);

            foreach (var hu in group)
            {
                hu.HandlingUnitIdentifier = createdCode;
            }
        }

        // Save changes to server
        var newOfflineShipmentId = await SaveAsync();
        // A failed save stops before the reload and before any label is printed.
        if (newOfflineShipmentId == null)
        {
            return;
        }

        // Reload to get server-normalized data
        await LoadOfflineShipmentAsync(newOfflineShipmentId.Value);

        // Fire-and-forget printing
        _ = Task.Run(async () =>
        {
            foreach (var c in created)
            {
                await TryPrintSsccCode(c);
            }
        });
    }

    private void HandleLineClick(OfflineShipmentLineModel offlineShipmentLine)
    {
        SelectOfflineShipmentLine(offlineShipmentLine);
    }

    /// <summary>
    /// Selecting the line that is already selected skips the re-render.
    /// </summary>
    private void SelectOfflineShipmentLine(OfflineShipmentLineModel offlineShipmentLine)
    {
        // If the passed line is already selected, do nothing
        if (ReferenceEquals(selectedLine, offlineShipmentLine))
        {
            return;
        }

        selectedLine = offlineShipmentLine;

        StateHasChanged();
    }

    /// <summary>
    /// Opens the quantity dialog at the top centre with an initial quantity of 1. It returns the
    /// entered decimal, or null when the dialog is cancelled or returns another type.
    /// </summary>
    private async Task<decimal?> ShowQuantityDialog(decimal defaultQuantity = 0M)
    {
        var options = new DialogOptions
        {
            Position = DialogPosition.TopCenter,
        };

        var parameters = new DialogParameters<QuantityDialog>
        {
            { x => x.Quantity, 1 }
        };

        var dlg = await DialogService.ShowAsync<QuantityDialog>(null, parameters, options);
        var result = await dlg.Result;
        if (result != null && result.Data != null)
        {
            if (result.Data is decimal decimalValue)
            {
                return decimalValue;
            }
        }

        return null;
    }

    /// <summary>
    /// Shared "code not found" feedback for scans that resolve to nothing.
    /// </summary>
    protected async Task ShowCodeNotFound()
    {
        await ShowErrorWithSound("Codigo não encontrado");
    }

    /// <summary>
    /// Shows the error snackbar and then asks the browser to play an error sound through a
    /// JavaScript function named playAudio.
    /// </summary>
    protected async Task ShowErrorWithSound(string message)
    {
        Snackbar.Add(message, Severity.Error, o => o.SnackbarVariant = Variant.Filled);
        await JSRuntime.InvokeVoidAsync("playAudio", "audio/training-program-incorrect2-88735.mp3");
    }

    /// <summary>
    /// Interlocked.Exchange returns the previous flag value, so a scan that arrives while another
    /// is still being processed is dropped and returns false. The flag is reset in finally, so an
    /// exception cannot leave scanning blocked.
    /// </summary>
    private async Task<bool> TryProcessBarcodeAsync(string barcode)
    {
        // Atomic compare-and-set: if already processing, skip
        if (Interlocked.Exchange(ref _isProcessingBarcode, 1) == 1)
        {
            return false;
        }

        try
        {
            return await ProcessBarcodeAsync(barcode);
        }
        finally
        {
            Volatile.Write(ref _isProcessingBarcode, 0);
        }
    }

    /// <summary>
    /// The order matters. An SSCC that names a known handling unit is first rewritten as a
    /// handling-unit scan. A GS1 result without data is then rejected. A handling unit reads its
    /// stock at the origin. Otherwise a product id is required, and GS1, box QR and plain product
    /// scans each call LoadProductAsync with quantity 1. Without an origin location nothing is
    /// processed.
    /// </summary>
    protected async Task<bool> ProcessBarcodeAsync(string barcodeText)
    {
        if (offlineShipmentModel.OriginLocation is null)
        {
            return false;
        }

        try
        {
            // Use new processor - handles all validation and scanning logic
            var parseResult = await BarcodeProcessor.ProcessOutgoing(barcodeText);
            // A GS1 pallet label (AI 00) names its handling unit by the SSCC, which is looked up
            // as a plain SSCC scan is.
            if (parseResult.Gs1Data?.Sscc != null && await HandlingUnitService.FindByLabelCodeAsync(parseResult.Gs1Data.Sscc) is { } pallet)
                parseResult = new BarcodeParseResult { BarcodeType = BarcodeType.HandlingUnit, HandlingUnitId = pallet.Id };

            // Handle parsing errors
            if (parseResult.BarcodeType == BarcodeType.GS1 && parseResult.Gs1Data is null)
            {
                await ShowCodeNotFound();
                return false;
            }

            Console.WriteLine($"parseResult.BarcodeType: {parseResult.BarcodeType}");
            if (parseResult.BarcodeType == BarcodeType.HandlingUnit)
            {
                // Stock is looked up only at the shipment's origin location, so a unit stored
                // elsewhere finds no stock level.
                var stockLevels = await InventoryService.GetStockLevelsAsync(
                    new InventoryFilter
                    {
                        HandlingUnitIds = [parseResult!.HandlingUnitId!.Value],
                        LocationIds = [offlineShipmentModel!.OriginLocation!.Id!.Value],
                    });

                // Only a unit holding exactly one stock level is accepted, and its product,
                // packaging, lot, best-before date and full quantity are loaded. Zero or several
                // levels, for example a pallet with two lots, return false with no message.
                if (stockLevels.Count == 1)
                {
                    var stockLevel = stockLevels.First();
                    await LoadProductAsync(stockLevel.Product!.Id!.Value, stockLevel.ProductPackaging?.Id, stockLevel.Lot?.Code, stockLevel.Lot?.BestBeforeDate, stockLevel.Quantity);
                    StateHasChanged();
                    return true;
                }

                return false;
            }

            // Every other scan kind must resolve to a product; otherwise the not-found error and
            // sound are shown.
            if (parseResult.ProductId is null)
            {
                await ShowCodeNotFound();
                return false;
            }

            if (parseResult.BarcodeType == BarcodeType.GS1) // GS1 SSCC container scan
            {
                if (parseResult.Gs1Data is null)
                {
                    return false;
                }

                Console.WriteLine($"GS1 ProductPackagingId: {parseResult.ProductPackagingId}");

                // A GS1 product label counts as one unit of the scanned packaging. The lot and
                // best-before date come from the GS1 data.
                decimal qt = 1M;

                await LoadProductAsync(parseResult.ProductId!.Value,
                    parseResult.ProductPackagingId, parseResult.Gs1Data.BatchOrLot,
                    parseResult.Gs1Data.BestBeforeDate,
                    qt);

                StateHasChanged();
                return true;
            }

            if (parseResult.BarcodeType == BarcodeType.DraralixBoxQR)
            {
                if (parseResult.DraralixBoxQrData == null)
                {
                    return false;
                }

                // A box QR also counts as one unit and takes its lot and best-before date from the
                // QR data.
                decimal qt = 1M;

                await LoadProductAsync(parseResult.ProductId!.Value,
                    parseResult.ProductPackagingId,
                    parseResult.DraralixBoxQrData!.LotCode,
                    parseResult.DraralixBoxQrData!.BestBeforeDate,
                    qt);

                StateHasChanged();
                return true;
            }

            // Product/PackagedProduct/Packaging scan - load product with selected packaging from factory
            await LoadProductAsync(parseResult.ProductId!.Value, parseResult.ProductPackagingId, null, null, 1M);
            StateHasChanged();
            return true;
        }
        catch (Exception ex)
        {
            // Any exception from parsing, lookups or the dialog becomes an error snackbar and a
            // false result. The caller's finally then releases the scan guard.
            Snackbar.Add($"Erro interno ao ler codigo barras: {ex.Message}", Severity.Error, o => o.SnackbarVariant = Variant.Filled);
            return false;
        }
    }

    /// <summary>
    /// Finds or creates the product's line, converts the incoming quantity to the line's unit, and
    /// opens the allocation detail dialog on a new allocation. Only a confirmed dialog adds the
    /// allocation. For example, 24 base units with a line option factor of 12 become 2. If the
    /// line's ordered quantity is 1.5, that is capped to 1.5. A quantity of 0 is raised to 1.
    /// </summary>
    protected async Task LoadProductAsync(
        Guid productId, 
        Guid? productPackagingId, 
        string? lotCode,
        DateTime? bestBeforeDate,
        decimal quantity,
        bool confirm = true)
    {
        // Load the product
        var product = await ProductService.FindByIdAsync(productId, ProductUtil.MinimalIncludes);
        // An unknown product id ends the call without a message.
        if (product == null)
        {
            return;
        }

        var selectedProductModel = new ProductModel(product);

        // Lines are matched by product id only, so a second scan of the same product adds another
        // allocation to the existing line.
        var offlineShipmentLine = offlineShipmentModel.OfflineShipmentLines!
            .FirstOrDefault(dl => dl.Product.Id == productId);

        bool insertLine = false;

        if (offlineShipmentLine == null)
        {
            Console.WriteLine("documentLine is null");

            // The extra-product question is asked only when some line has an ordered quantity. A
            // document with no ordered quantities accepts any product without asking.
            bool anyExpectedQuantity = offlineShipmentModel.OfflineShipmentLines.Any(dl => dl.OrderedQuantity > 0);
            if (confirm && anyExpectedQuantity)
            {
                bool? confirmation = await DialogService.ShowMessageBoxAsync(
                    "Adicionar produto extra?",
                    $"O produto {selectedProductModel.Name} não está reservado para este documento.\n Tem a certeza de que o quer adicionar??",
                    yesText: "Sim",
                    noText: "Não"
                );

                if (confirmation == false || confirmation == null)
                {
                    return;
                }
            }

            // The new line is not in the document yet. If the dialog is cancelled it is discarded
            // together with its allocation.
            offlineShipmentLine = new OfflineShipmentLineModel()
            {
                Product = selectedProductModel,
            };

            // Picks the sales unit option matching the product's default sales UOM; its factor
            // drives the ratio below and the quantity conversion.
            var uomOption = offlineShipmentLine.SalesUomOptions
                .FirstOrDefault(uo => uo.Uom.Id == selectedProductModel.DefaultSalesUOMId);

            offlineShipmentLine.SelectedUomOption = uomOption;
            // The unit-to-main ratio is written onto the line's entity as a numerator and a
            // denominator; see ToMainRatio.
            var lineEntity = offlineShipmentLine.GetEntity();
            (lineEntity.UOMToMainNumerator, lineEntity.UOMToMainDenominator) = ToMainRatio(uomOption);

            insertLine = true;
        }

        // Find the selected product packaging, if provided
        ProductPackagingModel? selectedProductPackaging = null;
        if (productPackagingId != null)
        {
            // First throws when no packaging has the given id. From a scan, the catch in
            // ProcessBarcodeAsync turns that into an error snackbar.
            selectedProductPackaging = (selectedProductModel.ProductPackagings ?? Enumerable.Empty<ProductPackagingModel>())
                .First(pp => pp.Id == productPackagingId);
        }

        // Divides by the option's factor. For example, 36 with a factor of 12 gives 3, and 5 with
        // a factor of 1 stays 5.
        decimal normalizedQuantity = quantity / offlineShipmentLine.SelectedUomOption.ToBaseFactor;

        // Limit quantity to ordered quantity
        if (offlineShipmentLine.OrderedQuantity > 0)
        {
            // Caps the quantity at the line's ordered quantity; lines with no ordered quantity are
            // not capped.
            normalizedQuantity = Math.Min(normalizedQuantity, offlineShipmentLine.OrderedQuantity);
            Console.WriteLine($"normalizedQuantity2: {normalizedQuantity}");
        }

        // Ensure a minimum of 1 base unit
        normalizedQuantity = Math.Max(normalizedQuantity, 1);

        // The handling-unit identifier starts empty, which is what PackLines looks for when
        // choosing allocations to pack.
        var offlineShipmentLineAllocation =
            new OfflineShipmentLineAllocationModel
            {
                Product = selectedProductModel,
                LotCode = lotCode ?? string.Empty,
                BestBeforeDate = bestBeforeDate,
                HandlingUnitIdentifier = string.Empty,
                ProductPackaging = selectedProductPackaging?.GetEntity() ?? null,
                Quantity = normalizedQuantity,
                UOM = offlineShipmentLine.UOM,
            };

        // The allocation takes the line's unit option, so its quantity is in the same unit as the
        // line's.
        offlineShipmentLineAllocation.SelectedUomOption = offlineShipmentLine.SelectedUomOption;

        // The dialog's returned allocation is what gets added, so edits made inside the dialog are
        // kept.
        var offlineShipmentLineAllocationResult = await ShowOfflineShipmentLineAllocationDetailDialog(offlineShipmentLineAllocation.GetEntity(), offlineShipmentLine.GetEntity());
        if (offlineShipmentLineAllocationResult == null)
        {
            return;
        }

        // The line quantity is recomputed from its allocations after each addition.
        offlineShipmentLine.OfflineShipmentLineAllocations.Add(new OfflineShipmentLineAllocationModel(offlineShipmentLineAllocationResult));
        offlineShipmentLine.RecalculateQuantity();

        // Only a line created by this call is appended; an existing line is already in the list.
        if (insertLine)
        {
            offlineShipmentModel.OfflineShipmentLines.Add(offlineShipmentLine);
        }

        // Selecting the line highlights it and updates the operation prompt, for example to the
        // lot prompt for a lot-tracked product.
        SelectOfflineShipmentLine(offlineShipmentLine);
    }
    
    /// <summary>
    /// How many of the product's main unit one unit of the option is, as the fraction a line and
    /// an allocation keep it (1/1 in the main unit, 12/1 for a unit of 12, 1/2 for a half).
    /// </summary>
    internal static (long Numerator, long Denominator) ToMainRatio(UomOption? uomOption)
    {
        // A missing option counts as factor 1. The loop shifts decimal places into the denominator
        // until the factor is whole. For example, 0.25 becomes 2.5 over 10 and then 25 over 100,
        // and 12 stays 12 over 1. The fraction is not reduced afterwards.
        decimal factor = uomOption?.ToBaseFactor ?? 1m;
        long denominator = 1;
        while (factor != decimal.Truncate(factor))
        {
            factor *= 10;
            denominator *= 10;
        }

        return ((long)factor, denominator);
    }

    /// <summary>
    /// Offers packaged-egg products that are not already on a line, with a has-stock filter tied to
    /// the origin location. The chosen product goes to LoadProductAsync with quantity 0, which
    /// becomes 1 before the allocation dialog opens.
    /// </summary>
    protected async Task AddProduct()
    {
        // Get current product ids
        var productIds = offlineShipmentModel.OfflineShipmentLines
            .Where(dl => dl.Product != null)
            .Select(dl => dl.Product!.Id!.Value)
            .Distinct()
            .ToList();

        var filter = new ProductFilter
        {
            ExcludedIds = productIds,
            ProductTypeIds = [ProductType.PackagedEggId],
        };


        var dialogParameters = new DialogParameters<ProductSearchDialog>
        {
            { x => x.ProductFilter, filter },
            { x => x.ShowHasStockFilter, true },
            { x => x.StockLocation, offlineShipmentModel.OriginLocation }
        };

        var options = new DialogOptions
        {
            FullScreen = true
        };

        var dialog = await DialogService.ShowAsync<ProductSearchDialog>(null, dialogParameters, options);

        var result = await dialog.Result;
        if (result == null || result.Data == null)
        {
            return;
        }

        // A result of any other type is ignored, as a cancel would be.
        if (result.Data is not Product selectedProduct)
        {
            return;
        }

        await LoadProductAsync(selectedProduct.Id!.Value, null, null, null, 0);
    }

    /// <summary>
    /// Shows the header validation reason as an error snackbar and returns false; SaveAsync then
    /// stops before calling the service.
    /// </summary>
    protected bool ValidateHeader(OfflineShipment offlineShipment)
    {
        var header = _offlineShipmentValidator.ValidateHeader(offlineShipment);

        if (!header.IsValid)
        {
            Snackbar.Add(header.Reason, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Same as ValidateHeader, but for the lines. It runs only after the header has passed.
    /// </summary>
    protected bool ValidateLines(OfflineShipment offlineShipment)
    {
        var lines = _offlineShipmentValidator.ValidateLines(offlineShipment);

        if (!lines.IsValid)
        {
            Snackbar.Add(lines.Reason, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Works on a clone of the model's entity, so the new status, today's date and the dropping of
    /// product-less lines never change the model on screen. If validation or saving fails, the page
    /// still shows the old status. It returns the Guid from the service, or null after any
    /// validation failure or exception.
    /// </summary>
    protected async Task<Guid?> SaveAsync(OfflineShipmentStatusCode? newStatusCode = null)
    {
        try
        {
            using var _ = LayoutService.BeginBusy();

            // Each guarded return still releases the busy scope through using.
            if (offlineShipmentModel is null)
                return null;

            // The clone keeps a rejected finish or cancel from leaving the on-screen model in the
            // new status.
            var entity = ((OfflineShipmentModel)offlineShipmentModel).GetEntity().GetClone();
            if (newStatusCode is not null)
            {
                entity.OfflineShipmentStatusCode = (OfflineShipmentStatusCode)newStatusCode;
            }

            // Perform simple pre-validation and cleanup
            entity.OfflineShipmentLines = entity.OfflineShipmentLines ?? [];
            // Lines without a product are removed before validation, so they are never validated
            // or sent.
            entity.OfflineShipmentLines = entity.OfflineShipmentLines.Where(dl => dl.Product != null).ToList();

            // The shipment date is reset to today on every save, not only when the shipment is
            // created.
            entity.ShipmentDate = DateTime.Today;

            if (!ValidateHeader(entity))
            {
                return null;
            }

            if (!ValidateLines(entity))
            {
                return null;
            }

            // Callers use this Guid to reload; for a shipment saved for the first time it is the
            // only Id they have.
            var result = await OfflineShipmentService.SaveAsync(entity);
            return result;
        }
        catch (Exception ex)
        {
            // The error is logged to the browser console with its stack trace before the user sees
            // the message.
            await JSRuntime.InvokeVoidAsync("console.error", $"[Save Error] {ex.Message}\n{ex.StackTrace}");
            var errorMessageBuilder = new System.Text.StringBuilder();

            // Walks the InnerException chain one message per line. An outer error wrapping one
            // inner error shows two lines.
            while (ex != null)
            {
                errorMessageBuilder.AppendLine(ex.Message);
                ex = ex.InnerException;
            }

            await DialogService.ShowMessageBoxAsync("Erro", $"Erro: {errorMessageBuilder.ToString()}", yesText: "OK");

            return null;
        }
    }

    /// <summary>
    /// After saving it reloads by the returned Id, so a newly created shipment picks up its Id and
    /// the server's values before the success message.
    /// </summary>
    protected async Task SaveCurrent()
    {
        var newOfflineShipmentId = await SaveAsync();
        if (newOfflineShipmentId == null)
        {
            return;
        }

        await LoadOfflineShipmentAsync(newOfflineShipmentId.Value);

        Snackbar.Add("Documento Atualizado!", Severity.Success, c => c.SnackbarVariant = Variant.Filled);
    }

    /// <summary>
    /// A line counts as satisfied when its quantity is at least its ordered quantity; lines with
    /// nothing ordered always pass. For example, 8 against 10 ordered asks for confirmation. It
    /// then saves as Finished, prints the document and leaves the page.
    /// </summary>
    protected async Task SaveAndClose()
    {
        if (offlineShipmentModel is null)
        {
            return;
        }

        // verificar se quantidades satisfeitas
        bool allSatisfied = offlineShipmentModel.OfflineShipmentLines.All(line => line.Quantity >= line.OrderedQuantity);
        if (!allSatisfied)
        {
            // Ask user for confirmation
            bool? result = await DialogService.ShowMessageBoxAsync("Atenção!", "O documento não foi totalmente satisfeito!\nTem a certeza que quer fechar o documento?", yesText: "Sim", noText: "Não");
            if (result == null || result == false)
            {
                return;
            }
        }

        Guid? newOfflineShipmentId = await SaveAsync(OfflineShipmentStatusCode.Finished);
        if (newOfflineShipmentId == null)
        {
            return;
        }

        // Printing starts only after the Finished save has succeeded. A skipped or failed print
        // shows at most a snackbar and does not stop the page from closing.
        await TryPrintDocument(newOfflineShipmentId.Value);

        Snackbar.Add("Documento Finalizado!", Severity.Success, c => c.SnackbarVariant = Variant.Filled);

        GoBack();
    }

    /// <summary>
    /// After confirmation it saves with the Canceled status. This runs the same validation as any
    /// save, so a document that fails validation cannot be cancelled until it passes.
    /// </summary>
    protected async Task CancelDocument()
    {
        if (offlineShipmentModel is null)
        {
            return;
        }

        var result = await DialogService.ShowMessageBoxAsync("Cancelar Documento", "Tem a certeza que quer cancelar o documento?", yesText: "Sim", noText: "Não");
        if (result == null || result == false)
        {
            return;
        }

        Guid? newOfflineShipmentId = await SaveAsync(OfflineShipmentStatusCode.Canceled);
        if (newOfflineShipmentId == null)
        {
            return;
        }

        Snackbar.Add("Documento Cancelado!", Severity.Success, c => c.SnackbarVariant = Variant.Filled);

        GoBack();
    }

    // Track a dialog's text input handler while a dialog is active
    private Func<string, Task>? _dialogTextInputHandler;

    /// <summary>
    /// Unsubscribes from LayoutService so later text input no longer reaches this page. It also
    /// disposes the view-mode update registration if one was made.
    /// </summary>
    public ValueTask DisposeAsync()
    {
        LayoutService.TextInput -= HandleTextInputAsync;
        offlineShipmentUpdatedHandler?.Dispose();
        return ValueTask.CompletedTask;
    }
}
