/*
 * Renders a scan-terminal page for one document, found by the barcode in the route, where the
 * operator adds products by scanning or searching, records them as allocations under document
 * lines, packs allocations into pallet handling units, prints labels or the document, and saves it
 * with a new status. OnInitializedAsync checks the route and terminal, loads lookup lists in
 * parallel and loads the document. It then either follows update events when the page is
 * read-only, or takes a lease that a timer renews. Scanned text goes to an open allocation dialog
 * or to ProcessBarcodeAsync, which ends in LoadProductAsync. Saves go through SaveAsync, and
 * DisposeAsync undoes the subscriptions and releases the lease.
 */
using System.Collections.ObjectModel;
using System.Text;

using Bralebex.Core;
using Bralebex.Core.Common;
using Bralebex.Core.Diagnostics;
using Bralebex.Core.Dtos.Print;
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
using Bralebex.Server.Web.Dialogs;
using Bralebex.Server.Web.Services;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Logging;
using Microsoft.JSInterop;

using MudBlazor;

using Blazored.LocalStorage;

using CloneExtensions;


using Velopack;

using System.Threading;
using Bralebex.Server.Web.Components;
using Bralebex.Client.Processors;
using Bralebex.Client.Services;

namespace Bralebex.Server.Web.Pages;

/// <summary>
/// Both route segments must be non-empty, or OnInitializedAsync navigates back. DocTypeCode selects
/// the DocumentType field in RefreshDocumentTypes, and Barcode is the key used to find the
/// document.
/// </summary>
[Route("/Documents/{DocTypeCode}/{Barcode}")]
public class DocumentEdit : ComponentBase, IAsyncDisposable
{
	/// <summary>
	/// Style block emitted at the top of every render. It restyles every MudBlazor menu list and
	/// menu item on the page, including the print and save dropdowns built further down.
	/// </summary>
	private const string MenuStyles =
		"<style>\n" +
		"    .mud-menu-list {\n        padding: 0 10px;\n        background: #1F2937;\n    }\n\n" +
		"    .mud-menu-item {\n        margin: 10px 0;\n    }\n\n" +
		"    .mud-menu-item-text {\n        text-transform: uppercase;\n        text-align: center;\n        font-size: .875rem;\n    }\n\n" +
		"</style>\n\n";

	/// <summary>
	/// Shared by the plain toolbar buttons and both dropdown menus. MenuItemStyle extends it with
	/// the uppercase transform, so menu entries look like the buttons next to them.
	/// </summary>
	private const string ToolbarButtonStyle = "background: #4B5563; color: #E5E7EB !important; height: 40px; min-width: 40px";
	private const string MenuItemStyle = ToolbarButtonStyle + "; text-transform: uppercase";
	private const string WarehouseIcon = "<i class=\"fa-sharp fa-light fa-warehouse mr-1\"></i> ";
	/// <summary>
	/// SVG path markup passed as the Icon parameter of both MudMenu dropdowns.
	/// </summary>
	private const string DropDownIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M7 10l5 5 5-5z\"/>";

	/// <summary>
	/// Initialized in OnInitializedAsync before any scan is parsed, and also handed to the
	/// allocation dialog so the dialog parses scans the same way as the page.
	/// </summary>
	[Inject]
	private BarcodeProcessor BarcodeProcessor { get; set; }


	[Inject]
	private ITerminalService TerminalService { get; set; }
	[Inject]
	private ISnackbar Snackbar { get; set; }


	[Inject]
	private ISupplierService SupplierService { get; set; }
	[Inject]
	private ISeriesService SeriesService { get; set; }
	[Inject]
	private ISequenceCounterService SequenceCounterService { get; set; }

	[Inject]
	private IProductService ProductService { get; set; }

	[Inject]
	private IPackSpecProductService PackSpecProductService { get; set; }

	[Inject]
	private IPackSpecService PackSpecService { get; set; }

	[Inject]
	private ILotTypeService LotTypeService { get; set; }

	[Inject]
	private ILotService LotService { get; set; }

	[Inject]
	private LayoutService LayoutService { get; set; }

	[Inject]
	private IInventoryService InventoryService { get; set; }

	[Inject]
	private IHandlingUnitTypeService HandlingUnitTypeService { get; set; }

	[Inject]
	private IHandlingUnitService HandlingUnitService { get; set; }

	[Inject]
	private IDocumentTypeService DocumentTypeService { get; set; }

	[Inject]
	private IDocumentStatusService DocumentStatusService { get; set; }

	[Inject]
	private IEntityEventStore EntityEventStore { get; set; }

	[Inject]
	private IDocumentLeaseStore DocumentLeaseStore { get; set; }

	[Inject]
	private IDocumentService DocumentService { get; set; }

	[Inject]
	private IDialogService DialogService { get; set; }

	[Inject]
	private IDiagnosticsService DiagnosticsService { get; set; }


	[Inject]
	private ICompanyService CompanyService { get; set; }

	[Inject]
	private IJSRuntime JSRuntime { get; set; }

	[Inject]
	private NavigationManager NavigationManager { get; set; }

	[Inject]
	private ApiPrintServerService ApiPrintServerService { get; set; }

	[Parameter]
	public string DocTypeCode { get; set; } = string.Empty;

	[Parameter]
	public string Barcode { get; set; } = string.Empty;

	[Parameter]
	[SupplyParameterFromQuery]
	public bool fromRF { get; set; } = false;

	[CascadingParameter(Name = "ChangeLoaderVisibility")]
	public Action<bool> ChangeLoaderVisibility { get; set; }

	[CascadingParameter(Name = "OnTerminalSettingsClick")]
	public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }


	/// <summary>
	/// Must be set, and so must its Series, or initialization stops and navigates back. Its Id owns
	/// the document lease, and its printer settings decide where documents and labels are printed.
	/// </summary>
	[CascadingParameter(Name = "CurrentTerminal")]
	public required TerminalModel? CurrentTerminal { get; set; }

	/// <summary>
	/// The browser page title shows the raw route barcode, even before the document has loaded.
	/// </summary>
	private string Title
	{
		get
		{
			return Barcode;
		}
	}

	private int LineCount => documentModel?.DocumentLines?.Count() ?? 0;


	/// <summary>
	/// Starts as an empty model so the first render has something to read. LoadDocumentAsyncCore
	/// replaces the whole object on every load instead of updating it, so nothing built from an
	/// earlier instance is refreshed by a reload.
	/// </summary>
	private DocumentModel documentModel = new DocumentModel();

	private bool DocIsNull => documentModel == null;

	/// <summary>
	/// While true, BuildRenderTree emits only the style block and the page title, which hides the
	/// body during initialization.
	/// </summary>
	private bool isLoading = false;
	private IDisposable? documentUpdatedHandler;
	private IDisposable? supplierChangedHandler;

	private List<EggProductionSystem> EggProductionSystems = new List<EggProductionSystem>();
	/// <summary>
	/// Filled by RefreshLotTypes. CreateLotForProduct and CreateOfflineProductionLot look types up
	/// by code with First, so they throw if a code they need is not in this list.
	/// </summary>
	private List<LotType> LotTypes = new List<LotType>();
	/// <summary>
	/// Destination handling units of the current document's allocations. The list is re-fetched on
	/// every load, new units are appended as they are created, and the same list is shared with the
	/// allocation dialog and read by label printing.
	/// </summary>
	private List<HandlingUnit> HandlingUnits = new List<HandlingUnit>();

	/// <summary>
	/// Chosen from the route code, separate from documentModel.DocumentType. The Show… properties,
	/// the print menu and the print methods read this one, so they follow the route even when the
	/// loaded document carries a different type.
	/// </summary>
	private DocumentType DocumentType;


	/// <summary>
	/// An existing document shows its type description followed by the barcode. A model without an
	/// Id shows "Criar" followed by the description, so a document of type "Guia" with barcode "A1"
	/// becomes "Guia A1".
	/// </summary>
	private string DocumentTitle
	{
		get
		{

			if (documentModel.Id.HasValue)
			{
				return DocumentType?.Description + " " + Barcode;
			}
			else
			{
				return "Criar " + DocumentType?.Description;
			}
		}
	}

	private string _errorMessage;
	/// <summary>
	/// The highlighted line. It is the target of the lot prompt in OperationDescription and of the
	/// delete button, and it changes only through SelectDocumentLine.
	/// </summary>
	private DocumentLineModel selectedLine;


	/// <summary>
	/// The Finalizar entry. It is never offered for GT documents, which use SaveAndTransit instead.
	/// Other types offer it only while the status code is open or draft.
	/// </summary>
	private bool ShowSaveAndClose
	{
		get
		{
			if (DocumentType.Code == "GT")
			{
				return false;
			}

			return documentModel.DocumentStatus?.Code == "open" || documentModel.DocumentStatus?.Code == "draft";
		}
	}

	/// <summary>
	/// Cancelling needs a document that already has an Id, and only an open or draft document can
	/// be cancelled.
	/// </summary>
	private bool ShowCancelDocument
	{
		get
		{
			if (!documentModel.Id.HasValue)
			{
				return false;
			}

			return documentModel.DocumentStatus?.Code == "open" || documentModel.DocumentStatus?.Code == "draft";
		}
	}

	/// <summary>
	/// The Em Transito entry appears for GT documents whatever their status; the whole save group
	/// is still hidden in view mode.
	/// </summary>
	private bool ShowSaveAndTransit
	{
		get
		{
			if (DocumentType.Code != "GT")
			{
				return false;
			}

			return true;
		}
	}


	/// <summary>
	/// Read-only when the document is held by another lease, or when its status is anything other
	/// than open, draft included. A null status counts as editable, so a model without a status can
	/// still be edited.
	/// </summary>
	private bool isViewMode
	{
		get
		{
			return documentModel.IsLocked || (documentModel.DocumentStatus != null && documentModel.DocumentStatus.Code != "open");
		}
	}

	private HandlingUnitType _palletHandlingUnitType;
	/// <summary>
	/// Looked up by code in RefreshDocumentStatuses. SaveAsync stamps them onto the saved clone,
	/// and their Color values style the matching menu entries, so the menu needs them loaded before
	/// it renders.
	/// </summary>
	private DocumentStatus canceledDocumentStatus;
	private DocumentStatus finishedDocumentStatus;
	private DocumentStatus openDocumentStatus;

	private DocumentStatus inTransitDocumentStatus;

	/// <summary>
	/// Checks the saved clone in two passes through ValidateHeader and ValidateLines, with the
	/// allocation locations filled in between the passes.
	/// </summary>
	private DocumentValidator _documentValidator = new DocumentValidator();

	/// <summary>
	/// When true, LoadProductAsync skips automatic lot creation, and a box QR whose lot is missing
	/// leads to a lot being created on the server instead of an error.
	/// </summary>
	private bool _offlineMode { get; set; } = false;


	/// <summary>
	/// Loaded once at start-up and passed to DocumentUtil whenever a handling unit is created.
	/// </summary>
	private Company _company;

	/// <summary>
	/// Held only in edit mode. The timer and reconnect events renew it, and DisposeAsync releases
	/// it.
	/// </summary>
	private DocumentLease? documentLease;
	/// <summary>
	/// Fires on a thread-pool thread, so its callback hops onto the renderer through InvokeAsync
	/// before it touches component state.
	/// </summary>
	private Timer? _timer;

	/// <summary>
	/// 0 or 1. TryProcessBarcodeAsync sets it with Interlocked.Exchange, so a scan that arrives
	/// while another is being processed is dropped, not queued.
	/// </summary>
	private int _isProcessingBarcode;
	/// <summary>
	/// Registered by the open allocation dialog through its RegisterTextInputHandler parameter.
	/// While it is set, every scan goes to the dialog instead of the page.
	/// </summary>
	private Func<string, Task>? _dialogTextInputHandler;


	/// <summary>
	/// Prompt shown above the lines. Incoming documents ask only for a product code, while
	/// Internal, External and Outgoing ones also accept a volume. When the selected line's product
	/// is lot-tracked, the prompt asks for the lot instead.
	/// </summary>
	private string OperationDescription
	{
		get
		{
			if (documentModel.DocumentType == null)
			{
				return string.Empty;
			}

			var defaultText = "Leia Código do Produto";

			if (documentModel.DocumentType.OperationType == OperationType.Internal || documentModel.DocumentType.OperationType == OperationType.External || documentModel.DocumentType.OperationType == OperationType.Outgoing)
			{
				defaultText = "Leia Código do Produto/Volume";
			}


			if (selectedLine == null)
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

	/// <summary>
	/// Hand-written render tree made of a header, a body with the prompt and lines, and an action
	/// bar. The sequence numbers are fixed per call site and must stay unique and unchanged,
	/// because Blazor diffs renders by them.
	/// </summary>
	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		builder.AddMarkupContent(0, MenuStyles);
		builder.OpenComponent<PageTitle>(1);
		builder.AddAttribute(2, "ChildContent", (RenderFragment)(b => b.AddContent(3, Title)));
		builder.CloseComponent();

		// During loading only the title is emitted; the early return closes no elements because
		// none were opened yet.
		if (isLoading)
		{
			return;
		}

		builder.OpenElement(4, "div");
		builder.AddAttribute(5, "style", "height: 100%; background:black; font-size: 12px");
		builder.OpenElement(6, "div");
		builder.AddAttribute(7, "class", "d-flex flex-column");
		builder.AddAttribute(8, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

		// cabeçalho
		builder.OpenElement(9, "div");
		builder.AddAttribute(10, "class", "d-flex");
		builder.AddAttribute(11, "Style", "color: white; background:black");
		builder.OpenElement(12, "div");
		builder.OpenComponent<MudButton>(13);
		builder.AddComponentParameter(14, "Class", "rounded-0");
		builder.AddComponentParameter(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
		builder.AddComponentParameter(16, "Style", "width: 48px; height: 48px; min-width:0");
		builder.AddAttribute(17, "ChildContent", (RenderFragment)(b => b.AddMarkupContent(18, "<i class=\"fa-sharp fa-light fa-chevron-left\"></i>")));
		builder.CloseComponent();
		builder.CloseElement();
		builder.AddMarkupContent(19, "\n");
		builder.OpenElement(20, "div");
		builder.AddAttribute(21, "class", "d-flex flex-grow-1 px-1 flex-column");
		builder.AddAttribute(22, "style", "font-size: 11px; overflow: hidden;");
		builder.OpenElement(23, "div");
		builder.OpenElement(24, "div");
		builder.AddAttribute(25, "style", "text-align: center; color: white; font-weight: bold; font-style: italic;");
		builder.AddContent(26, DocumentTitle);
		builder.CloseElement();
		builder.CloseElement();
		builder.AddMarkupContent(27, "\n");
		builder.OpenElement(28, "div");
		builder.AddAttribute(29, "style", "overflow: hidden; text-overflow: ellipsis; color: #E5E7EB;");

		// The header content depends on the operation type. Internal and External show origin and
		// destination, Incoming shows supplier and destination, and Outgoing shows origin and
		// customer. Any other type leaves the block empty.
		var operationType = documentModel.DocumentType?.OperationType;
		if (operationType == OperationType.External || operationType == OperationType.Internal)
		{
			builder.OpenElement(30, "div");
			builder.AddMarkupContent(31, WarehouseIcon);
			builder.AddContent(32, documentModel?.OriginLocation?.Name);
			builder.CloseElement();
			builder.AddMarkupContent(33, "\n");
			builder.OpenElement(34, "div");
			builder.AddMarkupContent(35, WarehouseIcon);
			builder.AddContent(36, documentModel?.DestinationLocation?.Name);
			builder.CloseElement();
		}
		else if (operationType == OperationType.Incoming)
		{
			builder.OpenElement(37, "span");
			builder.AddAttribute(38, "style", "white-space: nowrap; width: 100%;");
			builder.AddMarkupContent(39, "<i class=\"fa-sharp fa-light fa-truck-field mr-1\"></i> ");
			builder.AddContent(40, documentModel?.Supplier?.Name);
			builder.CloseElement();
			builder.AddMarkupContent(41, "\n");
			builder.OpenElement(42, "div");
			builder.AddMarkupContent(43, WarehouseIcon);
			builder.AddContent(44, documentModel?.DestinationLocation?.Name);
			builder.CloseElement();
		}
		else if (operationType == OperationType.Outgoing)
		{
			builder.OpenElement(45, "div");
			builder.AddMarkupContent(46, WarehouseIcon);
			builder.AddContent(47, documentModel?.OriginLocation?.Name);
			builder.CloseElement();
			builder.AddMarkupContent(48, "\n");
			builder.OpenElement(49, "div");
			builder.AddMarkupContent(50, "<i class=\"fa-sharp fa-light fa-user mr-1\"></i> ");
			builder.AddContent(51, documentModel?.Customer?.Name);
			builder.CloseElement();
		}

		builder.CloseElement();
		builder.CloseElement();
		builder.AddMarkupContent(52, "\n");
		builder.OpenElement(53, "div");
		builder.OpenComponent<MudButton>(54);
		builder.AddComponentParameter(55, "Class", "rounded-0");
		builder.AddComponentParameter(56, "Style", "width: 48px; height: 48px; min-width:0");
		// The gear button forwards to the cascading OnTerminalSettingsClick callback of the parent
		// layout.
		builder.AddComponentParameter(57, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
		builder.AddAttribute(58, "ChildContent", (RenderFragment)(b => b.AddMarkupContent(59, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>")));
		builder.CloseComponent();
		builder.CloseElement();
		builder.CloseElement();
		builder.AddMarkupContent(60, "\n");

		// corpo
		builder.OpenElement(61, "div");
		builder.AddAttribute(62, "class", "relative d-flex flex-column flex-grow-1");
		builder.AddAttribute(63, "style", "overflow: hidden");
		builder.OpenElement(64, "div");
		builder.AddAttribute(65, "class", "relative d-flex flex-column");
		builder.OpenElement(66, "div");
		builder.AddAttribute(67, "class", "w-100 p-2 d-flex align-center justify-center");
		builder.AddAttribute(68, "Style", $"color: {Colors.BlueGray.Lighten4}; background:{Colors.BlueGray.Darken4}; font-size: 12px");
		builder.OpenElement(69, "span");
		builder.AddMarkupContent(70, "<i class=\"fa-sharp fa-light fa-tag mr-1\"></i> ");
		builder.OpenElement(71, "span");
		builder.AddContent(72, OperationDescription);
		builder.CloseElement();
		builder.CloseElement();
		builder.CloseElement();
		builder.CloseElement();
		builder.AddMarkupContent(73, "\n");

		builder.OpenElement(74, "div");
		builder.AddAttribute(75, "class", "relative d-flex flex-column flex-grow-1");
		builder.AddAttribute(76, "style", " overflow: auto");
		builder.OpenElement(77, "div");
		builder.AddAttribute(78, "class", "p-1 d-flex flex-column flex-grow-1");
		builder.AddAttribute(79, "style", "background-color: " + Colors.Gray.Lighten3 + ";");

		// Each line gets callbacks for deleting, adding, duplicating and editing allocations.
		// IsSelected compares by reference, so a line counts as selected only if it is the same
		// instance as selectedLine.
		if (documentModel != null)
		{
			foreach (var documentLine in documentModel.DocumentLines)
			{
				builder.OpenComponent<DocumentLineComponent>(80);
				builder.AddComponentParameter(81, "OperationType", documentModel.DocumentType.OperationType);
				builder.AddComponentParameter(82, "DocumentLine", documentLine);
				builder.AddComponentParameter(83, "OnDocumentLineAllocationDeleted", new Action<DocumentLineModel>(HandleDocumentLineAllocationDeleted));
				builder.AddComponentParameter(84, "OnAddDocumentLineAllocationClick", EventCallback.Factory.Create<DocumentLineModel>(this, HandleAddDocumentLineAllocationClick));
				builder.AddComponentParameter(85, "OnDuplicateDocumentLineAllocationClick", EventCallback.Factory.Create<(DocumentLineModel, DocumentLineAllocationModel)>(this, HandleDuplicateDocumentLineAllocationClick));
				builder.AddComponentParameter(86, "OnEditDocumentLineAllocationClick", EventCallback.Factory.Create<(DocumentLineModel, DocumentLineAllocationModel)>(this, HandleEditDocumentLineAllocationClick));
				builder.AddComponentParameter(87, "IsSelected", selectedLine == documentLine);
				builder.AddComponentParameter(88, "IsViewMode", isViewMode);
				// The lambda captures the foreach variable, which is a new variable on each pass,
				// so each line's click selects that line.
				builder.AddComponentParameter(89, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs e) => HandleLineClick(documentLine)));
				builder.CloseComponent();
			}
		}

		builder.CloseElement();
		builder.CloseElement();
		builder.AddMarkupContent(90, "\n");

		// barra de ações
		builder.OpenElement(91, "div");
		builder.AddAttribute(92, "class", "d-flex justify-content-between p-1");
		builder.AddAttribute(93, "style", "color: #E5E7EB; background:#1F2937;");
		builder.OpenElement(94, "div");

		// The add, pack and delete buttons are hidden in view mode.
		if (!isViewMode)
		{
			builder.OpenComponent<MudButton>(95);
			builder.AddComponentParameter(96, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, AddProduct));
			builder.AddComponentParameter(97, "Style", ToolbarButtonStyle);
			builder.AddComponentParameter(98, "Class", "rounded-0");
			builder.AddAttribute(99, "ChildContent", (RenderFragment)(b => b.AddMarkupContent(100, "<i class=\"fa-sharp fa-light fa-plus\"></i>")));
			builder.CloseComponent();
			builder.AddMarkupContent(101, "\n");
			builder.OpenComponent<MudButton>(102);
			builder.AddComponentParameter(103, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, PackLines));
			builder.AddComponentParameter(104, "Style", ToolbarButtonStyle);
			builder.AddComponentParameter(105, "Class", "rounded-0");
			builder.AddAttribute(106, "ChildContent", (RenderFragment)(b => b.AddMarkupContent(107, "<i class=\"fa-sharp fa-light fa-pallet-boxes\"></i>")));
			builder.CloseComponent();
			builder.OpenComponent<MudButton>(108);
			// Delete stays disabled until a line is selected and that line has no ordered
			// quantity; DeleteSelectedDocumentLine checks the same rules again.
			builder.AddComponentParameter(109, "Disabled", selectedLine == null || selectedLine.OrderedQuantity > 0);
			builder.AddComponentParameter(110, "Variant", Variant.Filled);
			builder.AddComponentParameter(111, "Size", Size.Small);
			builder.AddComponentParameter(112, "Style", "height: 40px; min-width: 40px; background-color: #a50d0d !important; color: #E5E7EB !important;");
			builder.AddComponentParameter(113, "Class", "p-1 ml-3 rounded-0");
			builder.AddComponentParameter(114, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs e) => DeleteSelectedDocumentLine()));
			builder.AddAttribute(115, "ChildContent", (RenderFragment)(b => b.AddMarkupContent(116, "<i class=\"fa-sharp fa-light fa-trash\"></i>")));
			builder.CloseComponent();
		}

		builder.CloseElement();
		builder.AddMarkupContent(117, "\n");
		builder.OpenElement(118, "div");

		// impressão
		builder.OpenComponent<MudButtonGroup>(119);
		// The print group renders in view mode too, so finished or locked documents can still be
		// reprinted.
		builder.AddComponentParameter(120, "Class", "ml-1");
		builder.AddAttribute(121, "ChildContent", (RenderFragment)(group =>
		{
			group.OpenComponent<MudButton>(122);
			group.AddComponentParameter(123, "Style", ToolbarButtonStyle);
			group.AddComponentParameter(124, "Class", "rounded-0");
			group.AddAttribute(125, "ChildContent", (RenderFragment)(b => b.AddMarkupContent(126, "<i class=\"fa-sharp fa-light fa-print\"></i>")));
			group.CloseComponent();
			group.AddMarkupContent(127, "\n");
			group.OpenComponent<MudMenu>(128);
			group.AddComponentParameter(129, "Class", "rounded-0");
			group.AddComponentParameter(130, "Style", ToolbarButtonStyle);
			group.AddComponentParameter(131, "Icon", DropDownIcon);
			group.AddAttribute(132, "ChildContent", (RenderFragment)(menu =>
			{
				// The Documento entry appears only for EX and GT documents. It reads
				// documentModel.Id.Value, and TryPrintDocument still returns without printing
				// unless the route type is Outgoing or External.
				if (documentModel?.DocumentType?.Code == "EX" || documentModel?.DocumentType?.Code == "GT")
				{
					menu.OpenComponent<MudMenuItem>(133);
					menu.AddComponentParameter(134, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => TryPrintDocument(documentModel.Id.Value)));
					menu.AddComponentParameter(135, "Class", "rounded-0");
					menu.AddComponentParameter(136, "Style", MenuItemStyle);
					menu.AddAttribute(137, "ChildContent", (RenderFragment)(b => b.AddContent(138, "Documento")));
					menu.CloseComponent();
				}

				// Label entries depend on the route DocumentType. Todas as Etiquetas passes no
				// unit, so the identifier list sent to the print server is null; Última Etiqueta
				// picks one unit first.
				if (DocumentType.OperationType == OperationType.Incoming || DocumentType.OperationType == OperationType.Outgoing)
				{
					menu.OpenComponent<MudMenuItem>(139);
					menu.AddComponentParameter(140, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => TryPrintHandlingUnit(null)));
					menu.AddComponentParameter(141, "Class", "rounded-0");
					menu.AddComponentParameter(142, "Style", MenuItemStyle);
					menu.AddAttribute(143, "ChildContent", (RenderFragment)(b => b.AddContent(144, "Todas as Etiquetas")));
					menu.CloseComponent();
					menu.AddMarkupContent(145, "\n");
					menu.OpenComponent<MudMenuItem>(146);
					menu.AddComponentParameter(147, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, TryPrintLastHandlingUnit));
					menu.AddComponentParameter(148, "Class", "rounded-0");
					menu.AddComponentParameter(149, "Style", MenuItemStyle);
					menu.AddAttribute(150, "ChildContent", (RenderFragment)(b => b.AddMarkupContent(151, "Última Etiqueta")));
					menu.CloseComponent();
				}
			}));
			group.CloseComponent();
		}));
		builder.CloseComponent();

		// gravação
		if (!isViewMode)
		{
			// The save group is hidden in view mode. Its dropdown entries take their background
			// colours from the loaded status rows.
			builder.OpenComponent<MudButtonGroup>(152);
			builder.AddComponentParameter(153, "Class", "ml-3");
			builder.AddAttribute(154, "ChildContent", (RenderFragment)(group =>
			{
				group.OpenComponent<MudButton>(155);
				group.AddComponentParameter(156, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveCurrent));
				group.AddComponentParameter(157, "Class", "rounded-0");
				group.AddComponentParameter(158, "Style", ToolbarButtonStyle);
				group.AddAttribute(159, "ChildContent", (RenderFragment)(b => b.AddContent(160, "Gravar")));
				group.CloseComponent();
				group.AddMarkupContent(161, "\n");
				group.OpenComponent<MudMenu>(162);
				group.AddComponentParameter(163, "Class", "rounded-0");
				group.AddComponentParameter(164, "Style", ToolbarButtonStyle);
				group.AddComponentParameter(165, "Icon", DropDownIcon);
				group.AddAttribute(166, "ChildContent", (RenderFragment)(menu =>
				{
					if (ShowSaveAndTransit)
					{
						menu.OpenComponent<MudMenuItem>(167);
						menu.AddComponentParameter(168, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveAndTransit));
						menu.AddComponentParameter(169, "Class", "rounded-0");
						menu.AddComponentParameter(170, "Style", "background: " + inTransitDocumentStatus.Color + "; color: #E5E7EB !important; height: 40px; min-width: 40px; text-transform: uppercase");
						menu.AddAttribute(171, "ChildContent", (RenderFragment)(b => b.AddContent(172, "Em Transito")));
						menu.CloseComponent();
					}

					if (ShowSaveAndClose)
					{
						menu.OpenComponent<MudMenuItem>(173);
						menu.AddComponentParameter(174, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveAndClose));
						menu.AddComponentParameter(175, "Class", "rounded-0");
						menu.AddComponentParameter(176, "Style", "background: " + finishedDocumentStatus.Color + "; color: #E5E7EB !important; height: 40px; min-width: 40px; text-transform: uppercase");
						menu.AddAttribute(177, "ChildContent", (RenderFragment)(b => b.AddContent(178, "Finalizar")));
						menu.CloseComponent();
					}

					if (ShowCancelDocument)
					{
						menu.OpenComponent<MudMenuItem>(179);
						menu.AddComponentParameter(180, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CancelDocument));
						menu.AddComponentParameter(181, "Class", "rounded-0");
						menu.AddComponentParameter(182, "Style", "background: #FF6B6B; color: #E5E7EB !important; height: 40px; min-width: 40px; text-transform: uppercase");
						menu.AddAttribute(183, "ChildContent", (RenderFragment)(b => b.AddContent(184, "Cancelar Documento")));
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
	/// Stock-drawing types (Internal, External, Outgoing) open a stock search at the origin, and
	/// the chosen stock goes to LoadProductAsync, which opens its own allocation dialog. Incoming
	/// builds a fresh allocation with a new unsaved lot, shows it in the dialog, may split it, then
	/// saves and reloads.
	/// </summary>
	protected async Task HandleAddDocumentLineAllocationClick(DocumentLineModel documentLineModel)
	{
		// A line without a product has nothing to allocate.
		if (documentLineModel.Product == null)
		{
			return;
		}

		if (documentModel.DocumentType.OperationType == OperationType.External || documentModel.DocumentType.OperationType == OperationType.Internal || documentModel.DocumentType.OperationType == OperationType.Outgoing)
		{

			var selectedStockLevel = await SearchStockLevel(documentLineModel.Product.GetEntity());

			if (selectedStockLevel == null)
			{
				return;
			}

			await LoadProductAsync(selectedStockLevel.Product.Id.Value, selectedStockLevel.ProductPackaging?.Id, selectedStockLevel.Lot, selectedStockLevel.HandlingUnit, selectedStockLevel.Quantity);

			return;
		}

		if (documentModel.DocumentType.OperationType == OperationType.Incoming)
		{

			var documentLineAllocation = new DocumentLineAllocation
			{
				Product = documentLineModel.Product.GetEntity(),
				UOM = documentLineModel.UOM,
				Lot = CreateLotForProduct(documentLineModel.Product.GetEntity())
			};

			// Null means the dialog was cancelled or returned something other than an allocation,
			// and nothing changes.
			var result = await ShowDocumentLineAllocationDetailDialog(documentLineAllocation, documentLineModel.GetEntity());

			if (result == null)
			{
				return;
			}

			List<DocumentLineAllocationModel> modelsToAdd = [];

			var model = new DocumentLineAllocationModel(result);
			modelsToAdd.Add(model);

			// With AutoPack the confirmed quantity becomes one allocation per unit. For 3, the
			// model is set to 1 and cloned twice after that, so each clone also carries 1. A
			// fractional 2.5 also gives three allocations, because the loop runs for i = 1 and 2.
			if (model.SelectedUomOption.AutoPack)
			{
				var packQuantity = model.Quantity;

				Console.WriteLine($"packQuantity: {packQuantity}");

				model.Quantity = 1;
				for (int i = 1; i < packQuantity; ++i)
				{
					var clone = model.GetEntity().GetClone();

					modelsToAdd.Add(new DocumentLineAllocationModel(clone));
				}


				foreach (var modelToAdd in modelsToAdd)
				{

					// Each allocation gets its own new handling unit. If creating one fails, the
					// error is shown and that allocation is still added, only without a
					// destination unit.
					var handlingUnit = await TryCreateHandlingUnitAsync();

					if (handlingUnit != null)
					{
						HandlingUnits.Add(handlingUnit);

						modelToAdd.DestinationHandlingUnit = handlingUnit;
					}
				}
			}


			foreach (var modelToAdd in modelsToAdd)
			{
				documentLineModel.DocumentLineAllocations.Add(modelToAdd);
			}

			// The line total is recalculated from its allocations before saving. The reload after
			// the save brings back server ids and the new units.
			documentLineModel.RecalculateQuantity();

			var savedId = await SaveAsync();
			if (!savedId.HasValue)
			{
				return;
			}

			await LoadDocumentAsync(savedId.Value);
		}
	}

	/// <summary>
	/// Only allocations that came from no origin unit but already sit on a destination unit can be
	/// duplicated. The copy gets its Id cleared and a new handling unit with the same PackSpec,
	/// then the document is saved, reloaded and the new unit's label is printed.
	/// </summary>
	protected async Task HandleDuplicateDocumentLineAllocationClick((DocumentLineModel, DocumentLineAllocationModel) data)
	{
		var (documentLineModel, documentLineAllocationModel) = data;

		if (documentLineAllocationModel.OriginHandlingUnit != null)
		{
			return;
		}

		if (documentLineAllocationModel.DestinationHandlingUnit == null)
		{
			return;
		}

		// The clone's destination unit is cleared first, so the copy never shares the original's
		// unit, even if creating the new unit fails.
		var clone = documentLineAllocationModel.GetEntity().GetClone();
		clone.Id = null;
		clone.DestinationHandlingUnit = null;

		var handlingUnit = await TryCreateHandlingUnitAsync(documentLineAllocationModel.DestinationHandlingUnit.PackSpec);

		if (handlingUnit == null)
		{
			return;
		}

		HandlingUnits.Add(handlingUnit);
		clone.DestinationHandlingUnit = handlingUnit;

		documentLineModel.DocumentLineAllocations.Add(new DocumentLineAllocationModel(clone));

		documentLineModel.RecalculateQuantity();

		// The id is kept because the reload replaces HandlingUnits with freshly fetched objects.
		// The unit to print is found again by this id afterwards.
		var huGuid = handlingUnit.Id.Value;

		var savedId = await SaveAsync();
		if (!savedId.HasValue)
		{
			return;
		}
		await LoadDocumentAsync(savedId.Value);

		var hu = HandlingUnits.FirstOrDefault(hu => hu.Id == huGuid);
		if (hu != null)
		{
			await TryPrintHandlingUnit(hu);
		}


	}

	/// <summary>
	/// Edits a clone, so cancelling the dialog leaves the original allocation untouched. A
	/// confirmed edit replaces the allocation at its position and stays in memory until the next
	/// save.
	/// </summary>
	protected async Task HandleEditDocumentLineAllocationClick((DocumentLineModel, DocumentLineAllocationModel) data)
	{
		var (documentLineModel, documentLineAllocationModel) = data;

		var documentLineAllocation = documentLineAllocationModel.GetEntity().GetClone();
		var result = await ShowDocumentLineAllocationDetailDialog(documentLineAllocation, documentLineModel.GetEntity());

		if (result is null)
		{
			return;
		}

		// If the allocation is no longer in the line, for example after a reload replaced the
		// model, the edit is dropped.
		var indx = documentLineModel.DocumentLineAllocations.IndexOf(documentLineAllocationModel);

		if (indx == -1)
		{
			return;
		}

		documentLineModel.DocumentLineAllocations[indx] = new DocumentLineAllocationModel(result);
		documentLineModel.RecalculateQuantity();
	}

	/// <summary>
	/// Full-screen allocation editor. It gets an entity snapshot of the document, the line, the
	/// allocation, the shared HandlingUnits list and the barcode processor. It returns the edited
	/// allocation, or null when cancelled or when the result is not an allocation.
	/// </summary>
	protected async Task<DocumentLineAllocation> ShowDocumentLineAllocationDetailDialog(DocumentLineAllocation documentLineAllocation, DocumentLine documentLine)
	{
		DialogOptions options = new DialogOptions { FullScreen = true };

		var parameters = new DialogParameters<DocumentLineAllocationDetailDialog>
		{
			{ x => x.Document, documentModel.GetEntity() },
			{ x => x.DocumentLine, documentLine },
			{ x => x.DocumentLineAllocation, documentLineAllocation },
			{ x => x.HandlingUnits, HandlingUnits },
			{ x => x.BarcodeProcessor, BarcodeProcessor },
			{ x => x.RegisterTextInputHandler, (Func<string, Task>? h) => _dialogTextInputHandler = h }
		};

		// The dialog passes its own scan handler through RegisterTextInputHandler, so scans during
		// the dialog reach it through HandleTextInputAsync.
		var dialog = await DialogService.ShowAsync<DocumentLineAllocationDetailDialog>(null, parameters, options);
		var result = await dialog.Result;
		// Cleared right after the dialog closes, so the next scan goes back to the page even if
		// the dialog never unregistered itself.
		_dialogTextInputHandler = null;

		if (result is not null && result.Data is not null)
		{
			if (result.Data is DocumentLineAllocation selectedDocumentLineAllocation)
			{
				return selectedDocumentLineAllocation;
			}
		}

		return null;
	}

	/// <summary>
	/// Stock can only be searched at an origin, so a document without an origin location returns
	/// null without opening the dialog. The filter is limited to this product at that location.
	/// </summary>
	private async Task<StockLevel?> SearchStockLevel(Product product)
	{
		if (documentModel.OriginLocation == null)
		{
			return null;
		}

		DialogOptions options = new DialogOptions { FullScreen = true };

		var parameters = new DialogParameters<StockLevelSearchDialog>
			{
				{
					x => x.InventoryFilter, new InventoryFilter
					{
						ProductIds = [product.Id.Value],
						LocationIds = [documentModel.OriginLocation.Id.Value],
					}
				}
			};

		var dialog = await DialogService.ShowAsync<StockLevelSearchDialog>(null, parameters, options);
		var result = await dialog.Result;

		if (result is not null && result.Data is not null)
		{
			if (result.Data is StockLevel stock)
			{
				return stock;
			}
		}

		return null;
	}


	/// <summary>
	/// Returns to the document list for the same type code; the false arguments keep a client-side
	/// navigation that adds a history entry.
	/// </summary>
	private void GoBack()
	{
		NavigationManager.NavigateTo("/scan-terminal/Documents/" + DocTypeCode, false, false);
	}

	/// <summary>
	/// Called synchronously by a line component after it deletes an allocation. The line itself is
	/// removed only when it has no ordered quantity and its last allocation is gone, so ordered
	/// lines stay even when empty.
	/// </summary>
	private void HandleDocumentLineAllocationDeleted(DocumentLineModel documentLine)
	{
		if (documentLine.OrderedQuantity > 0)
		{
			return;
		}

		if (documentLine.DocumentLineAllocations?.Count > 0)
		{
			return;
		}

		documentModel.DocumentLines.Remove(documentLine);

		this.StateHasChanged();
	}

	/// <summary>
	/// Runs its checks in order, and every failure shows an error and navigates back before the
	/// loader is switched on. After that, lookups load in parallel, the document loads, and the
	/// page goes either read-only with update events or editable with a renewed lease.
	/// </summary>
	protected override async Task OnInitializedAsync()
	{
		// 🔸 Validação de rota
		if (string.IsNullOrEmpty(DocTypeCode))
		{
			Snackbar.Add("Erro interno: Tipo de documento não definido", Severity.Error, options => options.SnackbarVariant = Variant.Filled);
			GoBack();
			return;
		}

		if (string.IsNullOrEmpty(Barcode))
		{
			Snackbar.Add("Erro interno: Referencia vazia", Severity.Error, options => options.SnackbarVariant = Variant.Filled);
			GoBack();
			return;
		}

		// 🔸 Validação de terminal
		if (CurrentTerminal is null)
		{
			Snackbar.Add("Erro interno: Terminal não definido", Severity.Error, options => options.SnackbarVariant = Variant.Filled);
			GoBack();
			return;
		}

		if (CurrentTerminal.Series is null)
		{
			Snackbar.Add("Erro interno: Serie não definida", Severity.Error, options => options.SnackbarVariant = Variant.Filled);
			GoBack();
			return;
		}


		// ✅ Tudo pronto → ativa loader e continua
		isLoading = true;
		// From here on, every exit path switches the loader off again.
		ChangeLoaderVisibility(true);

		// The processor is initialized before the text-input subscription, so no scan can reach it
		// uninitialized.
		await BarcodeProcessor.InitializeAsync();

		_company = await CompanyService.GetAsync();

		// The four lookups run concurrently and each writes a different field. Each lookup uses
		// First, so a missing code throws and ends initialization.
		await Task.WhenAll(
		RefreshDocumentTypes(),
		RefreshDocumentStatuses(),
		RefreshHandlingUnitTypes(),
		RefreshLotTypes());

		// Removed again in DisposeAsync.
		LayoutService.TextInput += HandleTextInputAsync;

		// If no document matches, LoadDocumentAsyncCore navigates back and leaves the empty model,
		// whose missing Id stops this method at the next check.
		await LoadDocumentAsync(Barcode);

		if (!documentModel.Id.HasValue)
		{
			isLoading = false;
			ChangeLoaderVisibility(false);
			return;
		}

		// Any existing lease marks the model locked, and locking alone puts the page into view
		// mode.
		var documentLeaseAux1 = await DocumentLeaseStore.FindByDocumentIdAsync(documentModel.Id.Value);
		if (documentLeaseAux1 is not null)
		{
			documentModel.IsLocked = true;
		}

		if (isViewMode)
		{
			// In view mode the page follows other terminals' edits. Each update event for this
			// document reloads it with isLocked true, so it stays read-only. The reload is started
			// without being awaited.
			documentUpdatedHandler = EntityEventStore.RegisterHandler<EntityUpdatedEvent<Document, Guid>>(evt =>
			{
				if (documentModel?.Id != evt.EntityId) return;
				LoadDocumentAsync(evt.EntityId, isLocked: true);
			});
		}
		else
		{
			// A 30-second lease renewed every 15 seconds leaves room for one missed renewal before
			// it expires. Reconnecting to the server also renews it at once.
			var documentLeaseAux2 = await DocumentLeaseStore.AcquireAsync(documentModel.Id.Value, CurrentTerminal.Id.Value, TimeSpan.FromSeconds(30));
			documentLease = documentLeaseAux2;

			LayoutService.Connected += RenewDocumenLease;

			// The static lambda captures nothing. The component arrives as the timer state and is
			// cast back on each tick.
			_timer = new Timer(static s =>
			{
				var e = (DocumentEdit)s;
				_ = e.InvokeAsync(e.RenewDocumenLease);
			}, this, TimeSpan.FromSeconds(15), TimeSpan.FromSeconds(15));
		}

		// Registered in both modes. It refreshes the supplier shown in the header when this
		// document's supplier is among the changed ids, and documents without a supplier ignore
		// the event.
		supplierChangedHandler = EntityEventStore.RegisterHandler<EntitiesChangedEvent<Supplier, Guid>>(evt =>
		{
			if (documentModel?.Supplier?.Id == null)
			{
				return;
			}


			if (!evt.UpdatedIds.Contains(documentModel.Supplier.Id.Value))
			{
				return;
			}

			RefreshSupplierAsync();
		});

		isLoading = false;
		ChangeLoaderVisibility(false);
	}

	/// <summary>
	/// Does nothing while disconnected. Otherwise it renews the held lease, and if there is none,
	/// or renewing returned null, it acquires a new 30-second lease in the same call.
	/// </summary>
	private async Task RenewDocumenLease()
	{
		if (!LayoutService.IsConnected)
		{
			return;
		}

		if (documentLease is not null)
		{
			var leaseAux = await DocumentLeaseStore.RenewAsync(documentLease, TimeSpan.FromSeconds(30));
			documentLease = leaseAux;
		}

		if (documentLease is null)
		{
			var leaseAux = await DocumentLeaseStore.AcquireAsync(documentModel.Id.Value, CurrentTerminal.Id.Value, TimeSpan.FromSeconds(30));
			documentLease = leaseAux;
		}
	}

	/// <summary>
	/// Replaces the supplier with one loaded with the edit includes. If the lookup returns null,
	/// the old supplier object is kept.
	/// </summary>
	protected async Task RefreshSupplierAsync()
	{
		if (documentModel?.Supplier?.Id == null)
		{
			return;
		}

		var supplier = await SupplierService.FindByIdAsync(documentModel.Supplier.Id.Value, SupplierUtil.EditIncludes);

		if (supplier == null)
		{
			return;
		}

		documentModel.Supplier = supplier;
	}

	protected async Task RefreshDocumentTypes()
	{
		var documentTypes = await DocumentTypeService.GetAllAsync();
		// Throws if no document type has the route code.
		DocumentType = documentTypes.First(dt => dt.Code == this.DocTypeCode);
	}

	protected async Task RefreshDocumentStatuses()
	{
		// All four status codes must exist, because each lookup uses First.
		var docStatus = await DocumentStatusService.GetAllAsync();
		canceledDocumentStatus = docStatus.First(ds => ds.Code == "canceled");
		finishedDocumentStatus = docStatus.First(ds => ds.Code == "finished");
		openDocumentStatus = docStatus.First(ds => ds.Code == "open");

		inTransitDocumentStatus = docStatus.First(ds => ds.Code == "in_transit");
	}

	protected async Task RefreshHandlingUnitTypes()
	{
		var handlingUnitTypes = await HandlingUnitTypeService.GetAllAsync();
		// The pallet type's Id is used for every handling unit this page creates.
		_palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);
	}

	protected async Task RefreshLotTypes()
	{
		LotTypes = await LotTypeService.GetAllAsync();
	}


	/// <summary>
	/// Scans are ignored in view mode. An open allocation dialog takes priority, and only otherwise
	/// does the scan reach the single-flight page handler. A re-render is requested only when the
	/// scan changed something.
	/// </summary>
	private async Task HandleTextInputAsync(string text)
	{
		if (isViewMode)
		{
			return;
		}

		if (_dialogTextInputHandler != null)
		{
			await _dialogTextInputHandler(text);
			return;
		}

		var changed = await TryProcessBarcodeAsync(text);
		if (changed)
		{
			StateHasChanged();
		}
	}


	/// <summary>
	/// Removes the line only from the in-memory model; the change is saved with the next save.
	/// Lines with an ordered quantity are never removed here.
	/// </summary>
	protected void DeleteSelectedDocumentLine()
	{
		if (selectedLine == null)
		{
			return;
		}

		if (selectedLine.OrderedQuantity > 0)
		{
			return;
		}

		var indx = documentModel.DocumentLines.IndexOf(selectedLine);

		if (indx == -1)
		{
			return;
		}

		documentModel.DocumentLines.RemoveAt(indx);
	}

	/// <summary>
	/// Reloads by Id after a save, or after an update event when isLocked is true.
	/// </summary>
	protected async Task LoadDocumentAsync(Guid id, bool isLocked = false)
	{
		await LoadDocumentAsyncCore(() => DocumentService.FindByIdAsync(id, DocumentUtil.DocumentIncludes), isLocked);
	}

	/// <summary>
	/// Loads by the route barcode during initialization.
	/// </summary>
	protected async Task LoadDocumentAsync(string barcode, bool isLocked = false)
	{
		await LoadDocumentAsyncCore(() => DocumentService.FindByBarcodeAsync(barcode, DocumentUtil.DocumentIncludes), isLocked);
	}

	/// <summary>
	/// Turns the loaded entity into a new model, applies isLocked, swaps the model in, and then
	/// fetches the handling units that its allocations name as destinations. If nothing is found,
	/// an error is shown and the page navigates back.
	/// </summary>
	private async Task LoadDocumentAsyncCore(Func<Task<Document?>> loadDocument, bool isLocked = false)
	{
		var document = await loadDocument();
		if (document is null)
		{
			Snackbar.Add("Erro interno: Documento não encontrado", Severity.Error, options => options.SnackbarVariant = Variant.Filled);
			GoBack();
			return;
		}

		var documentModel = new DocumentModel(document);

		if (isLocked)
		{
			documentModel.IsLocked = true;
		}
		this.documentModel = documentModel;

		// Flattens all allocations and keeps their destination unit ids. For two lines with
		// allocations bound for units A, B and none, the ids are [A, B].
		var handlingUnitIds = documentModel.DocumentLines.SelectMany(dl => dl.DocumentLineAllocations)
			.Where(dla => dla.DestinationHandlingUnitId != null)
			.Select(dla => dla.DestinationHandlingUnitId.Value)
			.ToList();
		HandlingUnits = await HandlingUnitService.GetByIdsAsync(handlingUnitIds);

		StateHasChanged();
	}

	/// <summary>
	/// The busy indicator covers the whole call. Only Outgoing and External route types print,
	/// using the terminal's print options for this document type. Invalid options return silently,
	/// a false result shows an error, and an exception is shown and also written to the browser
	/// console.
	/// </summary>
	private async Task TryPrintDocument(Guid documentId)
	{
		using var _ = LayoutService.BeginBusy();

		if (DocumentType.OperationType != OperationType.Outgoing && DocumentType.OperationType != OperationType.External)
		{
			return;
		}


		var printOptions = CurrentTerminal.GetDocumentPrintOptions(DocumentType.Id.Value);

		if (!printOptions.IsValid())
		{
			return;
		}

		try
		{
			var success = await ApiPrintServerService.PrintDocumentAsync(printOptions.PrinterTerminalId.Value, documentId, printOptions.Printer, printOptions.ReportFileId, printOptions.NumCopies);

			if (!success)
			{
				Snackbar.Add("Ocorreu um erro ao imprimir o documento", Severity.Error, options => options.SnackbarVariant = Variant.Filled);
			}
		}
		catch (Exception ex)
		{
			Snackbar.Add("Erro impressão: " + ex.Message, Severity.Error, options => options.SnackbarVariant = Variant.Filled);
			await JSRuntime.InvokeVoidAsync("console.error", "[Print Error] " + ex.Message + "\n" + ex.StackTrace);
		}
	}

	/// <summary>
	/// Picks the handling unit with the greatest HandlingUnitIdentifier by the identifier's own
	/// ordering, not by creation time, and announces it before printing.
	/// </summary>
	private async Task TryPrintLastHandlingUnit()
	{
		using var _ = LayoutService.BeginBusy();

		if (HandlingUnits.Count == 0)
		{
			Snackbar.Add("Nenhum volume paletizado para imprimir", Severity.Warning, options => options.SnackbarVariant = Variant.Filled);
			return;
		}


		var handlingUnit = HandlingUnits.OrderByDescending(hu => hu.HandlingUnitIdentifier).First();

		Snackbar.Add("A imprimir " + handlingUnit.HandlingUnitIdentifier, Severity.Warning, options => options.SnackbarVariant = Variant.Filled);
		await TryPrintHandlingUnit(handlingUnit);
	}

	/// <summary>
	/// Incoming documents print through the terminal's pallet label printer settings and Outgoing
	/// ones through the Exp… settings; Internal and External print nothing. A null unit, or a unit
	/// without an identifier, sends a null identifier list. One copy is requested.
	/// </summary>
	private async Task TryPrintHandlingUnit(HandlingUnit? handlingUnit = null)
	{
		using var _ = LayoutService.BeginBusy();


		if (DocumentType.OperationType == OperationType.Incoming)
		{
			if (CurrentTerminal.PalletLabelPrinterTerminalId.HasValue && !string.IsNullOrWhiteSpace(CurrentTerminal.PalletLabelPrinter) && !string.IsNullOrWhiteSpace(CurrentTerminal.PalletLabelReport))
			{
				try
				{
					Console.WriteLine("PalletLabelPrinter: " + CurrentTerminal.PalletLabelPrinter + " | PalletLabelReport: " + CurrentTerminal.PalletLabelReport);
					var success = await ApiPrintServerService.PrintPalletLabelsAsync(CurrentTerminal.PalletLabelPrinterTerminalId.Value, documentModel.Id.Value, CurrentTerminal.PalletLabelPrinter, CurrentTerminal.PalletLabelReport, 1, handlingUnit?.HandlingUnitIdentifier != null ? [handlingUnit.HandlingUnitIdentifier] : null);

					if (!success)
					{
						Snackbar.Add("Ocorreu um erro ao imprimir a etiqueta", Severity.Error, options => options.SnackbarVariant = Variant.Filled);
					}
				}
				catch (Exception ex)
				{
					Snackbar.Add("Erro impressão: " + ex.Message, Severity.Error, options => options.SnackbarVariant = Variant.Filled);
					await JSRuntime.InvokeVoidAsync("console.error", "[Print Error] " + ex.Message + "\n" + ex.StackTrace);
				}
			}
			else
			{
				// For Incoming, a terminal without pallet-label settings only logs to the console;
				// an Outgoing terminal without them does nothing at all.
				Console.WriteLine("Terminal não tem impressora de etiquetas de palete configurada.");
			}
		}

		if (DocumentType.OperationType == OperationType.Outgoing)
		{
			if (CurrentTerminal.ExpPalletLabelPrinterTerminalId.HasValue && !string.IsNullOrWhiteSpace(CurrentTerminal.ExpPalletLabelPrinter) && !string.IsNullOrWhiteSpace(CurrentTerminal.ExpPalletLabelReport))
			{
				try
				{
					Console.WriteLine($"PalletLabelPrinter: {CurrentTerminal.ExpPalletLabelPrinter} | PalletLabelReport: {CurrentTerminal.ExpPalletLabelReport} | HandlingUnitIdentifier: {handlingUnit?.HandlingUnitIdentifier}");

					var success = await ApiPrintServerService.PrintPalletLabelsAsync(
						CurrentTerminal.ExpPalletLabelPrinterTerminalId.Value,
						documentModel.Id.Value,
						CurrentTerminal.ExpPalletLabelPrinter,
						CurrentTerminal.ExpPalletLabelReport,
						1,
						handlingUnit?.HandlingUnitIdentifier != null
							? [handlingUnit.HandlingUnitIdentifier]
							: null);

					if (!success)
					{
						Snackbar.Add("Ocorreu um erro ao imprimir as etiquetas", Severity.Error, options => options.SnackbarVariant = Variant.Filled);
					}
				}
				catch (Exception ex)
				{
					Snackbar.Add("Erro impressão: " + ex.Message, Severity.Error, options => options.SnackbarVariant = Variant.Filled);
					await JSRuntime.InvokeVoidAsync("console.error", "[Print Error] " + ex.Message + "\n" + ex.StackTrace);
				}
			}
		}
	}

	/// <summary>
	/// Creates and stores a pallet unit through DocumentUtil using the company and the sequence
	/// counter service. When a pack spec is given, it is set afterwards and the unit is saved a
	/// second time. A failed result shows its first error and returns null.
	/// </summary>
	private async Task<HandlingUnit?> TryCreateHandlingUnitAsync(PackSpec? packSpec = null)
	{
		var result = await DocumentUtil.TryCreateHandlingUnitAsync(documentModel, _company, _palletHandlingUnitType.Id.Value, SequenceCounterService, HandlingUnitService);

		if (result.Ok)
		{
			if (packSpec != null)
			{
				result.Value.PackSpecId = packSpec.Id;
				await HandlingUnitService.SaveAsync(result.Value);
			}

			return result.Value;
		}

		Snackbar.Add(result.FirstErrorMessage(), Severity.Error, options => options.SnackbarVariant = Variant.Filled);
		return null;
	}

	/// <summary>
	/// Packs every packable allocation that has no destination unit yet. Outgoing groups
	/// allocations by product and the other types by product and lot, with one new unit per group.
	/// It then saves, reloads and prints the new units' labels. An exception ends the method
	/// without a message.
	/// </summary>
	public async Task PackLines()
	{
		try
		{
			List<DocumentLineAllocationModel> allocations = [.. documentModel.DocumentLines
			.SelectMany(dl => dl.DocumentLineAllocations)
			.Where(dla => dla.CanBePacked && dla.DestinationHandlingUnit == null)];

			if (allocations.Count() == 0)
			{
				Snackbar.Add("Não existem produtos para acondicionar", Severity.Warning, options => options.SnackbarVariant = Variant.Filled);
				return;
			}


			IEnumerable<List<DocumentLineAllocationModel>> groups = [allocations];

			if (documentModel.DocumentType.OperationType == OperationType.Outgoing)
			{
				groups = allocations
				.GroupBy(dla => dla.Product.Id)
				.Select(g => g.ToList());
			}
			else
			{
				// For allocations P1/L1, P1/L1, P1/L2 and P2 with no lot, this makes three groups
				// and so three units; an Outgoing document would make two.
				groups = allocations
				.GroupBy(dla => new { ProductId = dla.Product.Id, LotId = dla.Lot?.Id })
				.Select(g => g.ToList());
			}

			List<Guid> created = [];

			foreach (var group in groups)
			{
				var handlingUnit = await TryCreateHandlingUnitAsync();

				if (handlingUnit == null)
				{
					// If a unit cannot be created, the method returns without saving, and groups
					// already assigned keep their unsaved units in the model.
					return;
				}

				HandlingUnits.Add(handlingUnit);
				created.Add(handlingUnit.Id.Value);

				foreach (var allocation in group)
				{
					allocation.DestinationHandlingUnit = handlingUnit;
				}
			}

			var savedId = await SaveAsync();
			if (!savedId.HasValue)
			{
				return;
			}
			await LoadDocumentAsync(savedId.Value);

			// The new units are found again by the ids collected before the reload, because the
			// reload replaced the objects in HandlingUnits.
			var handlingUnitsToPrint = HandlingUnits
			.Where(hu => hu.Id.HasValue && created.Contains(hu.Id.Value))
			.ToList();

			// Printing runs in a background task that is not awaited, so the method finishes right
			// after the reload and the labels print one after another.
			_ = Task.Run(async () =>
				{
					foreach (var hu in handlingUnitsToPrint)
					{
						await TryPrintHandlingUnit(hu);
					}
				});
		}
		catch
		{
			return;
		}
	}

	private void HandleLineClick(DocumentLineModel documentLine)
	{
		SelectDocumentLine(documentLine);
	}

	/// <summary>
	/// Clicking the already selected line does not re-render.
	/// </summary>
	private void SelectDocumentLine(DocumentLineModel documentLine)
	{
		if (selectedLine == documentLine)
		{
			return;
		}

		selectedLine = documentLine;
		StateHasChanged();
	}

	/// <summary>
	/// Opens at the top of the screen starting at 1. It returns the entered decimal, or null when
	/// cancelled or when the result is not a decimal.
	/// </summary>
	private async Task<decimal?> ShowQuantityDialog(decimal defaultQuantity = 0)
	{
		DialogOptions options = new DialogOptions { Position = DialogPosition.TopCenter };

		var parameters = new DialogParameters<QuantityDialog>
			{
				{ x => x.Quantity, 1 }
			};

		var dialog = await DialogService.ShowAsync<QuantityDialog>(null, parameters, options);
		var result = await dialog.Result;

		if (result is not null && result.Data is not null)
		{
			if (result.Data is decimal quantity)
			{
				return quantity;
			}
		}

		return null;
	}

	/// <summary>
	/// Builds a finishedProduct lot for the document's series with only the best-before date
	/// required. It saves the lot, then reads it back by the returned id so the result carries
	/// server-filled data.
	/// </summary>
	protected async Task<Lot> CreateOfflineProductionLot(Guid productId, DateTime? bestBeforeDate)
	{
		var lotType = LotTypes.First(lt => lt.Code == "finishedProduct");
		var lot = new Lot
		{
			LotType = lotType,
			SeriesId = documentModel.SeriesId,
			ProductId = productId,
			SupplierLotCode = string.Empty,

			BestBeforeDate = bestBeforeDate,

			EggProductionSystemRequirement = PropertyRequirement.Disabled,
			EggProducerCodeRequirement = PropertyRequirement.Disabled,

			LayDateRequirement = PropertyRequirement.Disabled,
			ProductionDateRequirement = PropertyRequirement.Disabled,
			BestBeforeDateRequirement = PropertyRequirement.Required,
		};


		var lotId = await LotService.SaveAsync(lot);
		lot = await LotService.FindByIdAsync(lotId);

		return lot;
	}

	/// <summary>
	/// Builds an unsaved lot for the document's series. Raw-egg products get the rawegg lot type
	/// and take its field requirements; other products get custom and take the requirements from
	/// the product. A missing lot type code throws in First.
	/// </summary>
	protected Lot CreateLotForProduct(Product product, string? supplierLotCode = null)
	{
		var lotTypeCode = product.ProductType.Code == "rawegg" ? "rawegg" : "custom";
		var lotType = LotTypes.First(lt => lt.Code == lotTypeCode);

		Console.WriteLine("CreateLotForProduct - lotTypeCode: " + lotTypeCode);

		var lot = new Lot
		{
			LotType = lotType,

			Series = documentModel.Series,
			SeriesId = documentModel.SeriesId,

			Product = product,

			EggProductionSystem = product.EggProductionSystem,
			SupplierLotCode = supplierLotCode ?? string.Empty,

			EggProductionSystemRequirement = lotType.Code == "custom" ? product.EggProductionSystemRequirement : lotType.EggProductionSystemRequirement,
			EggProducerCodeRequirement = lotType.Code == "custom" ? product.EggProducerCodeRequirement : lotType.EggProducerCodeRequirement,
			LayDateRequirement = lotType.Code == "custom" ? product.LayDateRequirement : lotType.LayDateRequirement,
			ProductionDateRequirement = lotType.Code == "custom" ? product.ProductionDateRequirement : lotType.ProductionDateRequirement,
			BestBeforeDateRequirement = lotType.Code == "custom" ? product.BestBeforeDateRequirement : lotType.BestBeforeDateRequirement,
		};

		Console.WriteLine($"CreateLotForProduct - lot.BestBeforeDateRequirement: {lot.BestBeforeDateRequirement}");

		return lot;
	}

	/// <summary>
	/// Adds quantity to a lot on the selected line. It reuses an allocation whose supplier lot code
	/// equals the scan, or else the last allocation if its code matches or is blank, or else a new
	/// zero allocation. For codes [A, blank] and scan B, the second allocation is reused and gets
	/// code B.
	/// </summary>
	protected async Task<bool> TrySetLot(string barcodeText)
	{
		if (selectedLine == null || selectedLine.Product == null)
		{
			return false;
		}

		if (selectedLine.Product.StockTrackingType.Code != "lot")
		{
			return false;
		}

		var relevantDocumentLineAllocation = selectedLine.DocumentLineAllocations.FirstOrDefault(dla => dla.Lot?.SupplierLotCode == barcodeText);

		if (relevantDocumentLineAllocation == null)
		{
			var lastAllocation = selectedLine.DocumentLineAllocations.LastOrDefault();

			if (lastAllocation != null && (lastAllocation.Lot?.SupplierLotCode == barcodeText || string.IsNullOrWhiteSpace(lastAllocation.Lot?.SupplierLotCode)))
			{
				relevantDocumentLineAllocation = lastAllocation;
			}
		}

		if (relevantDocumentLineAllocation == null)
		{
			relevantDocumentLineAllocation = new DocumentLineAllocationModel
			{
				Product = selectedLine.Product,
				Quantity = 0,
				UOM = selectedLine.UOM
			};

			selectedLine.DocumentLineAllocations.Add(relevantDocumentLineAllocation);
		}

		if (relevantDocumentLineAllocation.Lot == null)
		{
			relevantDocumentLineAllocation.Lot = CreateLotForProduct(selectedLine.Product.GetEntity(), barcodeText);
		}

		// The supplier code is written only while the lot has no own code, so lots from the server
		// keep their supplier code.
		if (string.IsNullOrWhiteSpace(relevantDocumentLineAllocation.Lot.Code))
		{
			relevantDocumentLineAllocation.Lot.SupplierLotCode = barcodeText;
		}

		decimal lineQuantity = 0;

		// A cancelled quantity dialog still counts as handled and adds 0.
		var quantity = await ShowQuantityDialog(1);
		if (quantity.HasValue)
		{
			lineQuantity = quantity.Value;
		}

		await JSRuntime.InvokeVoidAsync("playAudio", "audio/ping-82822.mp3");

		relevantDocumentLineAllocation.Quantity += lineQuantity;
		selectedLine.RecalculateQuantity();

		StateHasChanged();
		return true;
	}

	/// <summary>
	/// Routes a scan by operation type. Stock-drawing types parse it as outgoing, and a volume scan
	/// loads its stock while a product scan loads the product with an optional looked-up lot.
	/// Incoming parses it against the supplier and builds the lot from the GS1 batch. Any exception
	/// is shown, logged, and gives false.
	/// </summary>
	protected async Task<bool> ProcessBarcodeAsync(string barcodeText)
	{

        await DiagnosticsService.LogAsync(LogLevel.Information, null, "ProcessBarcodeAsync - barcodeText: " + barcodeText);
        try
        {

            // The trace is finished and logged only on the incoming path for non-GS1 barcodes.
            var perfTrace = new PerfTrace("ProcessBarcodeAsync");

            if (documentModel.DocumentType?.OperationType == null)
            {
                Snackbar.Add("OperationType is null", Severity.Error, options => options.SnackbarVariant = Variant.Filled);
                return false;
            }

            // Used only on the incoming path to tell a lot scan for the selected line from an
            // unknown code.
            DocumentLineAllocationModel? relevantDocumentLineAllocation = selectedLine?.DocumentLineAllocations?.LastOrDefault();

            if (documentModel.DocumentType.OperationType == OperationType.Internal || documentModel.DocumentType.OperationType == OperationType.External || documentModel.DocumentType.OperationType == OperationType.Outgoing)
            {
                // Stock-drawing documents need an origin, because both volume and lot lookups are
                // filtered by it.
                if (documentModel.OriginLocation == null)
                {
                    return false;
                }

                // After this line parseResult may be a handling-unit result built from the SSCC,
                // which carries only the unit id.
                var parseResult = await BarcodeProcessor.ProcessOutgoing(barcodeText);
                // A GS1 pallet label (AI 00) names its handling unit by the SSCC, which is looked
                // up as a plain SSCC scan is.
                if (parseResult.Gs1Data?.Sscc != null && await HandlingUnitService.FindByLabelCodeAsync(parseResult.Gs1Data.Sscc) is { } pallet)
                    parseResult = new BarcodeParseResult { BarcodeType = BarcodeType.HandlingUnit, HandlingUnitId = pallet.Id };

                // A barcode recognised as GS1 but without parsed data is treated as an unknown
                // code.
                if (parseResult.BarcodeType == BarcodeType.GS1 && parseResult.Gs1Data == null)
                {
                    await ShowCodeNotFound();
                    return false;
                }

                System.Console.WriteLine($"parseResult.BarcodeType: {parseResult.BarcodeType}");

                // The volume must have exactly one stock level at the origin. None, meaning the
                // volume is not there, and several, meaning mixed contents, both return false
                // without a message.
                if (parseResult.BarcodeType == BarcodeType.HandlingUnit)
                {
                    //check to see if it hu is already allocated
                    var inventoryService = InventoryService;

                    var stockLevels = await inventoryService.GetStockLevelsAsync(new InventoryFilter()
                    {
                        HandlingUnitIds = [parseResult.HandlingUnitId.Value],
                        LocationIds = [documentModel.OriginLocation.Id.Value]
                    });

                    if (stockLevels.Count == 1)
                    { // criar linha de alocação do location para linha
                        var stockLevel = stockLevels.First();

                        // The whole stock quantity of the volume is offered, and the volume is
                        // both origin and destination of the allocation.
                        await LoadProductAsync(stockLevel.Product.Id.Value, stockLevel.ProductPackaging?.Id, stockLevel.Lot, stockLevel.HandlingUnit, stockLevel.Quantity);

                        // atualiar a UI
                        this.StateHasChanged();
                        return true;
                    }

                    return false;

                }
                else
                {
                    // Every non-volume barcode must resolve to a product before the GS1 and box
                    // branches run.
                    if (parseResult.ProductId == null)
                    { // mostrar erro se produto não for encontrado ST-999
                        await ShowCodeNotFound();
                        return false;
                    }
                }

                //process one of the options if barcodetype is gs1
                if (parseResult.BarcodeType == BarcodeType.GS1)
                {
                    if (parseResult.Gs1Data == null)
                    {
                        return false;
                    }

                    Lot? lot = null;

                    // A lot is looked up only when the barcode carries a batch. It must match
                    // exactly one lot of this product; zero or several stop with an error sound.
                    if (!String.IsNullOrWhiteSpace(parseResult.Gs1Data.BatchOrLot))
                    { // loading existing lot
                        // procurar lote no servidor // ST-999

                        var lotFilter = new LotFilter
                        {
                            ProductId = parseResult.ProductId,
                            Code = parseResult.Gs1Data.BatchOrLot
                        };

                        var lots = await LotService.GetAllAsync(filter: lotFilter, includes: null);


                        if (lots.Count == 0)
                        {
                            await ShowErrorWithSound("Lote não encontrado");

                            return false;
                        }
                        else if (lots.Count > 1)
                        {
                            await ShowErrorWithSound("Mais do que um lote encontrado, contactar suporte tecnico");
                            return false;
                        }
                        else
                        {
                            lot = lots.First();
                        }

                    }

                    // One unit is proposed; the allocation dialog opened by LoadProductAsync lets
                    // the operator change it.
                    decimal lineQuantity = 1;

                    await LoadProductAsync(parseResult.ProductId.Value, parseResult.ProductPackagingId, lot, null, lineQuantity);

                    this.StateHasChanged();
                    return true;
                }

                // Box QR codes: the lot lookup runs only when the data carries a GTIN, and it
                // searches by the QR's lot code. In offline mode a missing lot is created on the
                // server instead of rejected.
                if (parseResult.BarcodeType == BarcodeType.DraralixBoxQR)
                {
                    if (parseResult.DraralixBoxQrData == null)
                    {
                        return false;
                    }

                    Lot? lot = null;

                    if (!String.IsNullOrWhiteSpace(parseResult.DraralixBoxQrData.Gtin))
                    { // loading existing lot
                        // procurar lote no servidor // ST-999

                        var lotFilter = new LotFilter
                        {
                            ProductId = parseResult.ProductId,
                            Code = parseResult.DraralixBoxQrData.LotCode
                        };

                        var lots = await LotService.GetAllAsync(filter: lotFilter, includes: null);

                        if (lots.Count == 0)
                        {
                            if (_offlineMode)
                            {
                                await CreateOfflineProductionLot(parseResult.ProductId.Value, parseResult.DraralixBoxQrData.BestBeforeDate);
                            }
                            else
                            {
                                await ShowErrorWithSound("Lote não encontrado");
                                return false;
                            }
                        }
                        else if (lots.Count > 1)
                        {
                            await ShowErrorWithSound("Mais do que um lote encontrado, contactar suporte tecnico");
                            return false;
                        }
                        else
                        {
                            lot = lots.First();
                            lots = null;
                        }

                    }

                    decimal lineQuantity = 1;
                    await LoadProductAsync(parseResult.ProductId.Value, parseResult.ProductPackagingId, lot, null, lineQuantity);

                    this.StateHasChanged();

                    return true;
                }

                // Plain product barcodes, neither GS1 nor box QR, load one unit with no lot, so
                // lot-tracked products get a new lot inside LoadProductAsync.
                await LoadProductAsync(parseResult.ProductId.Value, parseResult.ProductPackagingId, null, null, 1);

                // atualiar a UI
                this.StateHasChanged();
                return true;
            }

            if (documentModel.DocumentType.OperationType == OperationType.Incoming)
            {


                Console.WriteLine("Processing Incoming Barcode: " + barcodeText);

                perfTrace.Mark("Before ProcessIncoming");

                var parseResult = await BarcodeProcessor.ProcessIncoming(barcodeText, documentModel.Supplier?.Id);

                perfTrace.Mark("After ProcessIncoming");

                System.Console.WriteLine($"parseResult.BarcodeType: {parseResult.BarcodeType}");

                // Without a product, the scan is reported as unknown only when the selected line
                // has no allocation yet. Otherwise a GS1 batch is shown as information and the
                // scan is left unhandled.
                if (parseResult.ProductId == null)
                {
                    // mostrar erro se produto não for encontrado ST-999
                    if (relevantDocumentLineAllocation == null)
                    {
                        await ShowCodeNotFound();
                        return false;
                    }

                    if (parseResult.BarcodeType == BarcodeType.GS1)
                    {
                        if (!String.IsNullOrWhiteSpace(parseResult.Gs1Data?.BatchOrLot))
                        {
                            Snackbar.Add(parseResult.Gs1Data.BatchOrLot, Severity.Info, options => options.SnackbarVariant = Variant.Filled);
                        }
                    }

                    return false;
                }

                perfTrace.Mark("Before LoadProductAsync");

                if (parseResult.BarcodeType == BarcodeType.GS1)
                {
                    // The quantity comes from the trade item count, then the variable count, then
                    // 1. A carton coded with count 12 loads 12, which LoadProductAsync then
                    // divides by the line's unit factor.
                    int quantityToLoad = parseResult.Gs1Data?.TradeItemCount ?? parseResult.Gs1Data?.VariableCount ?? 1;
                    System.Console.WriteLine($"quantityToLoad: {quantityToLoad}");

                    var product = await ProductService.FindByIdAsync(parseResult.ProductId.Value, ProductUtil.MinimalIncludes); // ST-999
                    // The lot is built, not saved, with the GS1 batch as its supplier lot code.
                    await LoadProductAsync(parseResult.ProductId.Value, null, CreateLotForProduct(product, parseResult.Gs1Data.BatchOrLot), null, quantityToLoad);

                    this.StateHasChanged();
                    return true;
                }
                else
                {
                    await LoadProductAsync(parseResult.ProductId.Value, null, null, null, 1);

                    perfTrace.Mark("After LoadProductAsync");

                    var result = perfTrace.Finish();

                    await DiagnosticsService.LogPerfTraceAsync(result);

                    await JSRuntime.InvokeVoidAsync("console.log", parseResult);

                    // atualiar a UI
                    this.StateHasChanged();

                    return true;
                }
            }

            return false;
        }
        catch (Exception ex)
        {

            Console.WriteLine($"Exception in ProcessBarcodeAsync: {ex}");
            Console.WriteLine("Error processing barcode: " + ex.Message + "\n" + ex.StackTrace);

            Snackbar.Add("Erro interno ao ler codigo barras: " + ex.Message, Severity.Error, options => options.SnackbarVariant = Variant.Filled);

            await DiagnosticsService.LogAsync(LogLevel.Error, ex, ex.Message);
        }

        return false;
	}

	protected async Task ShowCodeNotFound()
	{
		await ShowErrorWithSound("Codigo não encontrado");
	}

	/// <summary>
	/// Shows the message as a filled error snackbar and plays the error sound through the page's
	/// playAudio script.
	/// </summary>
	protected async Task ShowErrorWithSound(string message)
	{
		Snackbar.Add(message, Severity.Error, options => options.SnackbarVariant = Variant.Filled);

		await JSRuntime.InvokeVoidAsync("playAudio", "audio/training-program-incorrect2-88735.mp3");
	}

	/// <summary>
	/// Exchange returns the old value, so a result of 1 means another scan is still running and
	/// this one is dropped with false. The finally block clears the flag even when processing
	/// throws. Scans made while an allocation dialog is open skip this gate, because the dialog
	/// handler is checked first.
	/// </summary>
	private async Task<bool> TryProcessBarcodeAsync(string barcode)
	{
		if (Interlocked.Exchange(ref _isProcessingBarcode, 1) == 1)
			return false;

		try
		{
			return await ProcessBarcodeAsync(barcode);
		}
		finally
		{
			Volatile.Write(ref _isProcessingBarcode, 0);
		}
	}


	protected bool ValidateProduct(Product product)
	{
		Console.WriteLine(product.Name);

        return true;
	}

	/// <summary>
	/// Finds the line for this product or prepares a new one. It picks a unit of measure, refuses a
	/// volume already read, and supplies a lot for lot-tracked products. It normalizes and bounds
	/// the quantity and confirms the allocation in the dialog before adding it. A new line is
	/// inserted only after confirmation, and the line is then selected.
	/// </summary>
	protected async Task LoadProductAsync(Guid productId, Guid? productPackagingId, Lot? lot, HandlingUnit? originHandlingUnit, decimal quantity, bool confirm = true)
	{
		var product = await ProductService.FindByIdAsync(productId, ProductUtil.MinimalIncludes);
		if (product == null)
		{
			return;
		}

		if (!ValidateProduct(product))
		{
			return;
		}

		Console.WriteLine($"selectedProduct.Id: {product.Id}");
		Console.WriteLine("selectedProduct.Name: " + product.Name);
		Console.WriteLine($"selectedProduct.DefaultPurchaseUOMId: {product.DefaultPurchaseUOMId}");

		var selectedProductModel = new ProductModel(product);

		Console.WriteLine($"selectedProductModel.DefaultPurchaseUOMId: {selectedProductModel.DefaultPurchaseUOMId}");
		Console.WriteLine($"selectedProductModel.AvailableUoms.Count: {selectedProductModel.AvailableUoms.Count}");


		// A document holds at most one line per product, so later scans of the same product add
		// allocations to the same line.
		var documentLine = documentModel.DocumentLines.FirstOrDefault(dl => dl.Product.Id == productId);
		var insertLine = false;

		if (documentLine == null)
		{
			Console.WriteLine("documentLine is null");
			
			// When the document has ordered lines, a product outside the order needs confirmation,
			// unless the caller passed confirm false as AddProduct does.
			bool hasOrderedQuantity = documentModel.DocumentLines.Any(dl => dl.OrderedQuantity > 0);
			
			if (confirm && hasOrderedQuantity)
			{
				var confirmed = await DialogService.ShowMessageBoxAsync(
					"Adicionar produto extra?",
					"O produto " + selectedProductModel.Name + " não está reservado para este documento.\n Tem a certeza de que o quer adicionar??",
					"Sim", "Não");

				if (confirmed != true)
					return;
			}

			documentLine = new DocumentLineModel
			{
				Product = selectedProductModel,
			};

			Console.WriteLine($"documentLine.UomOptions.Count: {documentLine.UomOptions.Count}");

			UomOption? uomOption = null;

			Console.WriteLine("uomOption.Uom.Name 1: " + uomOption?.Uom?.Name);

			if (documentModel.DocumentType.OperationType == OperationType.Incoming)
			{
				// Incoming lines start with the product's default purchase unit and Outgoing lines
				// with its default sales unit. When that is missing, or for other types, the
				// product's base unit is used.
				Console.WriteLine("documentLine.UomOption ids: " + string.Join(", ", documentLine.UomOptions.Select(x => x.Uom.Id.Value.ToString())));

				// tentar buscar unidade de referencia de compra
				uomOption = documentLine.PurchaseUomOptions
					.FirstOrDefault(uo => uo.Uom.Id == selectedProductModel.DefaultPurchaseUOMId);

				Console.WriteLine("uomOption.Uom.Name 2: " + uomOption?.Uom?.Name);


			}

			if (documentModel.DocumentType.OperationType == OperationType.Outgoing)
			{
				// tentar buscar unidade de referencia de venda
				uomOption = documentLine.SalesUomOptions
					.FirstOrDefault(uo => uo.Uom.Id == selectedProductModel.DefaultSalesUOMId);
			}

			if (uomOption is null)
			{
				uomOption = documentLine.UomOptions
					.FirstOrDefault(uo => uo.Uom.Id == selectedProductModel.UOM.Id);
			}

			documentLine.SelectedUomOption = uomOption;

			insertLine = true;
		}

		// A volume already on this line, with the same product, lot code and origin unit, is
		// rejected with a warning instead of being added twice.
		if (originHandlingUnit != null)
		{
			var allocation = documentLine.DocumentLineAllocations.FirstOrDefault(dla =>
				 dla.ProductId == selectedProductModel.Id &&
				 dla.Lot?.Code == lot?.Code &&
				 dla.OriginHandlingUnit?.Id == originHandlingUnit?.Id);

			if (allocation != null)
			{
				Snackbar.Add("Volume já lido", Severity.Warning, options => options.SnackbarVariant = Variant.Filled);
				return;
			}
		}

		// Lot-tracked products always get a lot, new and unsaved if none was given, unless offline
		// mode is on.
		if (!_offlineMode && selectedProductModel.StockTrackingType.Code == "lot" && lot == null)
		{
			lot = CreateLotForProduct(selectedProductModel.GetEntity());
		}

		ProductPackagingModel packaging = null;

		// The packaging must be one of the product's packagings, or First throws.
		if (productPackagingId.HasValue)
		{
			packaging = (selectedProductModel.ProductPackagings ?? new ObservableCollection<ProductPackagingModel>()).First(pp => pp.Id == productPackagingId);
		}

		Console.WriteLine($"quantity: {quantity}");
		Console.WriteLine($"ToBaseFactor: {documentLine.SelectedUomOption.ToBaseFactor}");

		// The quantity is divided by the selected unit's factor: 12 with a factor of 6 gives 2. A
		// factor of zero throws DivideByZeroException.
		var normalizedQuantity = quantity / documentLine.SelectedUomOption.ToBaseFactor;

		Console.WriteLine($"normalizedQuantity: {normalizedQuantity}");

		// Ordered lines are capped at the ordered quantity, so 8 against an order of 5 becomes 5.
		if (documentLine.OrderedQuantity > 0)
		{
			normalizedQuantity = Math.Min(normalizedQuantity, documentLine.OrderedQuantity);
			Console.WriteLine($"normalizedQuantity2: {normalizedQuantity}");
		}

		Console.WriteLine($"LoadProductAsync - lot.LotTypeId: {lot?.LotTypeId}");


		// At least 1 is always proposed, so AddProduct's 0 and a fractional 0.5 both become 1.
		normalizedQuantity = Math.Max(normalizedQuantity, 1);


		
		// The destination unit equals the origin unit, so stock taken from a volume stays on that
		// volume.
		var documentLineAllocation = new DocumentLineAllocationModel
		{
			OriginLocation = documentModel.OriginLocation,
			Product = selectedProductModel,
			Lot = lot,
			OriginHandlingUnit = originHandlingUnit,
			DestinationHandlingUnit = originHandlingUnit,
			ProductPackaging = packaging?.GetEntity(),
			Quantity = normalizedQuantity,
			UOM = documentLine.UOM,
		};

		documentLineAllocation.SelectedUomOption = documentLine.SelectedUomOption;

		// abrir pop-up de confirmação da quantidade, inclusive lote
		var result = await ShowDocumentLineAllocationDetailDialog(documentLineAllocation.GetEntity(), documentLine.GetEntity());

		// A cancelled dialog adds nothing, and a new line built above is discarded with it.
		if (result == null)
		{
			return;
		}

		documentLine.DocumentLineAllocations.Add(new DocumentLineAllocationModel(result));

		documentLine.RecalculateQuantity();

		if (insertLine)
		{
			documentModel.DocumentLines.Add(documentLine);
		}

		SelectDocumentLine(documentLine);
	}

	/// <summary>
	/// Builds the product search filter from the document type and hands the chosen product to
	/// LoadProductAsync with quantity 0 and no order confirmation. Errors are shown and logged.
	/// </summary>
	protected async Task AddProduct()
	{
		if (documentModel.DocumentType == null)
		{
			return;
		}
		try
		{
			List<Guid>? productTypeIds = null;
			bool showHasStockFilter = false;
			Location? stockLocation = null;

			bool? canBePurchased = null;
			bool? canBeSold = null;

			if (documentModel.DocumentType.OperationType == OperationType.Incoming)
			{
				// Incoming searches are limited to the supplier's product types, so they need a
				// supplier.
				if (documentModel.Supplier == null)
				{
					return;
				}

				productTypeIds = documentModel.Supplier.SupplierProductTypes.Where(spt => spt.ProductTypeId.HasValue).Select(spt => spt.ProductTypeId.Value).ToList();

				canBePurchased = true;
			}

			// EX documents replace any type filter with packaged eggs, require the product to be
			// sellable and turn on the stock filter at the origin.
			if (documentModel.DocumentType.Code == "EX")
			{
				productTypeIds = [ProductType.PackagedEggId];
				showHasStockFilter = true;

				stockLocation = documentModel.OriginLocation;

				canBeSold = true;
			}

			if (documentModel.DocumentType.Code == "GT" || documentModel.DocumentType.Code == "MS")
			{
				showHasStockFilter = true;
				stockLocation = documentModel.OriginLocation;
			}

			// Products already on the document are excluded, since each product has at most one
			// line.
			var excludedProductIds = documentModel.DocumentLines.Where(dl => dl.Product != null).Select(dl => dl.Product.Id.Value).Distinct().ToList();

			var productFilter = new ProductFilter
			{
				ExcludedIds = excludedProductIds,
				ProductTypeIds = productTypeIds,
				CanBePurchased = canBePurchased,
				CanBeSold = canBeSold
			};


			var parameters = new DialogParameters<ProductSearchDialog>
			{
				{ x => x.ProductFilter, productFilter },
				{ x => x.ShowHasStockFilter, showHasStockFilter },
				{ x => x.StockLocation, stockLocation }
			};

			var options = new DialogOptions { FullScreen = true };

			var dialog = await DialogService.ShowAsync<ProductSearchDialog>(null, parameters, options);
			var result = await dialog.Result;

			if (result is not null && result.Data is not null)
			{
				if (result.Data is Product product)
				{
					await LoadProductAsync(product.Id.Value, null, null, null, 0, false);
				}
			}
		}
		catch (Exception ex)
		{
			Snackbar.Add("Ocorreu um erro: " + ex.Message, Severity.Error, options => options.SnackbarVariant = Variant.Filled);

			await DiagnosticsService.LogAsync(LogLevel.Error, ex, ex.Message);
		}
	}


	protected bool ValidateHeader(Document document)
	{

		var result = _documentValidator.ValidateHeader(document);

		if (!result.IsValid)
		{
			Snackbar.Add(result.Reason, Severity.Error, options => options.SnackbarVariant = Variant.Filled);
			return false;
		}

		return true;
	}

	protected bool ValidateLines(Document document)
	{
		var result = _documentValidator.ValidateLines(document);

		if (!result.IsValid)
		{
			Snackbar.Add(result.Reason, Severity.Error, options => options.SnackbarVariant = Variant.Filled);
			return false;
		}

		return true;
	}

	/// <summary>
	/// Works on a clone of the model, so a failed validation or save leaves the screen unchanged.
	/// It can stamp a new status, drops empty lines and fills in allocation locations between the
	/// header and line checks. It returns the saved id, or null after showing the reason.
	/// </summary>
	protected async Task<Guid?> SaveAsync(DocumentStatus? newDocumentStatus = null)
	{
		try
		{
			using var _ = LayoutService.BeginBusy();

			// Guard clause to ensure selectedDocument is not null
			if (documentModel == null)
			{
				return null;
			}

			var document = documentModel.GetEntity().GetClone();

			if (newDocumentStatus != null)
			{
				document.DocumentStatus = newDocumentStatus;
				document.DocumentStatusId = newDocumentStatus.Id;
			}

			// limpar linhas sem dados
			document.DocumentLines = document.DocumentLines ?? [];
			// Lines with no product are dropped unless they are note or section lines.
			document.DocumentLines = document.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.Note || dl.DocumentLineType == DocumentLineType.Section || dl.Product != null).ToList();

			// EX documents get today's date as their shipment date on every save.
			if (document.DocumentType.Code == "EX")
			{
				document.ShipmentDate = DateTime.Today;
			}

			if (!ValidateHeader(document))
			{
				return null;
			}

			// validação - alocação de documento
			foreach (var documentLine in document.DocumentLines)
			{
				// Allocation locations follow the operation type: Internal and External get origin
				// and destination, Incoming gets destination only, and Outgoing gets origin only.
				// They come from the model, not the clone.
				foreach (var documentLineAllocation in documentLine.DocumentLineAllocations ?? [])
				{
					if (documentModel.DocumentType.OperationType == OperationType.Internal || documentModel.DocumentType.OperationType == OperationType.External)
					{
						documentLineAllocation.OriginLocation = documentModel.OriginLocation;
					}

					if (documentModel.DocumentType.OperationType == OperationType.Incoming || documentModel.DocumentType.OperationType == OperationType.Internal || documentModel.DocumentType.OperationType == OperationType.External)
					{
						documentLineAllocation.DestinationLocation = documentModel.DestinationLocation;
					}

					if (documentModel.DocumentType.OperationType == OperationType.Outgoing)
					{
						documentLineAllocation.OriginLocation = documentModel.OriginLocation;
					}

					// New lots without a series take the document's series.
					if (documentLineAllocation.Lot != null && documentLineAllocation.Lot.Series == null)
					{
						documentLineAllocation.Lot.Series = document.Series;
					}
				}
			}

			if (!ValidateLines(document))
			{
				return null;
			}

			var id = await DocumentService.SaveDocumentAsync(document);

			return id;
		}
		catch (Exception ex)
		{
			await JSRuntime.InvokeVoidAsync("console.error", "[Save Error] " + ex.Message + "\n" + ex.StackTrace);

			//build an string to get the complete error message
			StringBuilder sb = new StringBuilder();
			// Every message in the inner-exception chain goes into the dialog on its own line; an
			// outer "A" wrapping "B" shows two lines.
			while (ex != null)
			{
				sb.AppendLine(ex.Message);
				ex = ex.InnerException;
			}

			await DialogService.ShowMessageBoxAsync(
					"Erro",
					"Erro: " + sb, "OK");

			return null;
		}
	}

	/// <summary>
	/// Reloads after saving so the page shows server ids and fresh handling units.
	/// </summary>
	protected async Task SaveCurrent()
	{
		var savedId = await SaveAsync();
		if (!savedId.HasValue)
		{
			return;
		}

		await LoadDocumentAsync(savedId.Value);

		Snackbar.Add("Documento Atualizado!", Severity.Success, options => options.SnackbarVariant = Variant.Filled);
	}

	protected async Task SaveAndClose()
	{
		if (documentModel == null)
		{
			return;
		}

		// Fully satisfied means every line's quantity is at least its ordered quantity; lines with
		// nothing ordered always pass. A line ordered 10 with 8 read asks for confirmation first.
		var isDocumentFinished = documentModel.DocumentLines.All(line => line.Quantity >= line.OrderedQuantity);

		if (!isDocumentFinished)
		{
			var result = await DialogService.ShowMessageBoxAsync(
"Atenção!", "O documento não foi totalmente satisfeito!\nTem a certeza que quer fechar o documento?", "Sim", "Não");

			if (result != true)
			{
				return;
			}
		}


		var docId = await SaveAsync(finishedDocumentStatus);
		if (!docId.HasValue)
		{
			return;
		}


		// Outgoing documents print the document once it is finished, then the page leaves without
		// reloading.
		if (DocumentType.OperationType == OperationType.Outgoing)
		{
			await TryPrintDocument(docId.Value);
		}

		Snackbar.Add("Documento Finalizado!", Severity.Success, options => options.SnackbarVariant = Variant.Filled);

		GoBack();
	}

	/// <summary>
	/// Asks for confirmation, then saves the model with the canceled status and returns to the
	/// list.
	/// </summary>
	protected async Task CancelDocument()
	{
		if (documentModel == null)
		{
			return;
		}


		var result = await DialogService.ShowMessageBoxAsync(
"Cancelar Documento", "Tem a certeza que quer cancelar o documento?", "Sim", "Não");

		if (result != true)
		{
			return;
		}


		var savedId = await SaveAsync(canceledDocumentStatus);
		if (!savedId.HasValue)
		{
			return;
		}

		Snackbar.Add("Documento Cancelado!", Severity.Success, options => options.SnackbarVariant = Variant.Filled);

		GoBack();
	}

	/// <summary>
	/// Same satisfaction check as SaveAndClose, but it saves with the in-transit status and prints
	/// only for External route types.
	/// </summary>
	protected async Task SaveAndTransit()
	{
		if (documentModel == null)
		{
			return;
		}

		var isDocumentFinished = documentModel.DocumentLines.All(line => line.Quantity >= line.OrderedQuantity);

		if (!isDocumentFinished)
		{
			var result = await DialogService.ShowMessageBoxAsync(
"Atenção!", "O documento não foi totalmente satisfeito!\nTem a certeza que quer fechar o documento?", "Sim", "Não");

			if (result != true)
			{
				return;
			}
		}


		var docId = await SaveAsync(inTransitDocumentStatus);
		if (!docId.HasValue)
		{
			return;
		}


		if (DocumentType.OperationType == OperationType.External)
		{
			await TryPrintDocument(docId.Value);
		}

		Snackbar.Add("Documento em Transito!", Severity.Success, options => options.SnackbarVariant = Variant.Filled);

		GoBack();
	}


	/// <summary>
	/// Removes both layout subscriptions and both event handlers. The timer is disposed before the
	/// lease is released, so no renewal starts while the release is under way.
	/// </summary>
	public async ValueTask DisposeAsync()
	{
		LayoutService.TextInput -= HandleTextInputAsync;
		LayoutService.Connected -= RenewDocumenLease;
		documentUpdatedHandler?.Dispose();
		supplierChangedHandler?.Dispose();

		if (_timer is not null)
		{
			await _timer.DisposeAsync();
		}


		if (documentLease is not null)
		{
			await DocumentLeaseStore.ReleaseAsync(documentLease);
		}
	}
}
