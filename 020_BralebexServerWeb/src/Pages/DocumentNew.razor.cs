/*
 * Renders a scan-terminal page that creates a new document of the type named by the route code,
 * saves it and then opens it by barcode. Initialization checks the route code and the cascaded
 * terminal with its series. It loads document types, then loads in parallel the lookup lists that
 * the type's operation type needs, and builds a DocumentModel in the "open" status with default
 * locations. Render fragments write user edits into DocumentModel, and its PropertyChanged handler
 * keeps the delivery address, origin document and vehicle consistent. Confirm checks the required
 * fields, and Save clones the model, copies pending lines from any origin document and persists
 * it.
 */
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.Core.Validators;
using Bralebex.Events.Interfaces;
using Bralebex.Server.Web.Components;
using Bralebex.Server.Web.Dialogs;
using Bralebex.Server.Web.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace Bralebex.Server.Web.Pages
{
    /// <summary>
    /// DocTypeCode is matched against DocumentType.Code during initialization and reused to build
    /// both the back URL and the URL opened after confirming.
    /// </summary>
    [Route("/Documents/{DocTypeCode}/new")]
    public class DocumentNew : ComponentBase
    {
        /// <summary>
        /// An empty value makes OnInitializedAsync show an error and navigate back before anything
        /// is loaded.
        /// </summary>
        [Parameter] public string DocTypeCode { get; set; } = string.Empty;
        /// <summary>
        /// Called with true before loading and with false in the finally block. Because the early
        /// validation returns sit inside the try, the false call also runs on those paths even
        /// though true was never sent.
        /// </summary>
        [CascadingParameter(Name = "ChangeLoaderVisibility")] public Action<bool> ChangeLoaderVisibility { get; set; }
        
        /// <summary>
        /// Passed unchanged to the gear button in the header bar.
        /// </summary>
        [CascadingParameter(Name = "OnTerminalSettingsClick")]
        public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }
        
        /// <summary>
        /// Supplies the Series stamped on the new document and the LocationId used as the parent
        /// filter when loading origin and incoming destination locations.
        /// </summary>
        [CascadingParameter(Name = "CurrentTerminal")]
        public required TerminalModel CurrentTerminal { get; set; }

        [Inject] private IVehicleService  VehicleService { get; set; }
        [Inject] private ITerminalService TerminalService { get; set; }
        [Inject] private ISnackbar        Snackbar        { get; set; }
        [Inject] private ISupplierService SupplierService { get; set; }
        [Inject] private ISeriesService   SeriesService   { get; set; }

        /// <summary>
        /// While DocumentType is still null, the null-conditional access yields null and the title
        /// reads just the prefix.
        /// </summary>
        private string DocumentTitle => "Criar " + DocumentType?.Description;

        /// <summary>
        /// Replaced with a populated model at the end of OnInitializedAsync. The PropertyChanged
        /// handler is attached only to that replacement.
        /// </summary>
        private DocumentModel DocumentModel = new DocumentModel();
        [Inject] private IProductTypeService   ProductTypeService   { get; set; }
        [Inject] private IProductService       ProductService       { get; set; }
        [Inject] private IPackSpecProductService PackSpecProductService { get; set; }
        [Inject] private NavigationManager     NavigationManager     { get; set; }
        [Inject] private ILotTypeService       LotTypeService       { get; set; }
        [Inject] private ILotService           LotService           { get; set; }
        [Inject] private ILocationService      LocationService      { get; set; }
        [Inject] private IJSRuntime            JSRuntime            { get; set; }
        [Inject] private LayoutService         LayoutService        { get; set; }
        [Inject] private IInventoryService     InventoryService     { get; set; }
        [Inject] private IHandlingUnitTypeService HandlingUnitTypeService { get; set; }
        [Inject] private IHandlingUnitService  HandlingUnitService  { get; set; }
        [Inject] private IEntityEventStore     EntityEventStore     { get; set; }
        [Inject] private IDriverService        DriverService        { get; set; }
        [Inject] private IDocumentTypeService  DocumentTypeService  { get; set; }
        [Inject] private IDocumentStatusService DocumentStatusService { get; set; }
        [Inject] private IDocumentService      DocumentService      { get; set; }
        [Inject] private IDialogService        DialogService        { get; set; }
        [Inject] private ICarrierService       CarrierService       { get; set; }
        public List<DocumentType> DocumentTypes { get; set; } = [];
        public List<DocumentStatus> DocumentStatuses { get; set; } = [];
        public List<ProductType> ProductTypes = [];
        public List<Carrier> Carriers { get; set; } = [];
        public List<Driver> Drivers { get; set; } = [];
        /// <summary>
        /// Keyed by parent location, with each value holding the stock-holding child locations
        /// under that parent. Rebuilt by RefreshOriginLocationsAsync and consumed by LocationField.
        /// </summary>
        public Dictionary<Location, List<Location>> OriginLocations { get; set; } = [];
        /// <summary>
        /// Same shape as OriginLocations. RefreshDestinationLocationsAsync rebuilds it whenever the
        /// origin changes, so its contents depend on the current origin and operation type.
        /// </summary>
        public Dictionary<Location, List<Location>> DestinationLocations { get; set; } = [];
        public List<Vehicle> Vehicles { get; set; } = [];

        /// <summary>
        /// Resolved from DocumentTypes by DocTypeCode. Its OperationType drives which data is
        /// loaded, which defaults are set, which fields are rendered and which fields are required.
        /// </summary>
        private DocumentType? DocumentType;
        /// <summary>
        /// The status whose Code is "open", assigned to every document created here.
        /// </summary>
        private DocumentStatus? openDocumentStatus;

        /// <summary>
        /// The two false arguments mean no full page reload and no replacement of the current
        /// history entry.
        /// </summary>
        private void GoBack()
        {
            NavigationManager.NavigateTo($"/scan-terminal/Documents/{DocTypeCode}", false, false);
        }

        /// <summary>
        /// Runs the setup in a fixed order: guard checks, then types, then type-dependent data,
        /// then the model. Each step needs the results of the one before it. Any exception on the
        /// way is shown as a snackbar and the page navigates back.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            try
            {
                // The three guards run before the loader is shown. Each reports a specific
                // internal error and leaves the page, because later steps dereference these
                // values.
                if (string.IsNullOrEmpty(DocTypeCode))
                {
                    Snackbar.Add("Erro interno: Tipo de documento não definido",
                        Severity.Error,
                        c => c.SnackbarVariant = Variant.Filled);
                    GoBack();
                    return;
                }

                if (CurrentTerminal == null)
                {
                    Snackbar.Add("Erro interno: Terminal não definido",
                        Severity.Error,
                        c => c.SnackbarVariant = Variant.Filled);
                    GoBack();
                    return;
                }

                if (CurrentTerminal.Series == null)
                {
                    Snackbar.Add("Erro interno: Serie não definida",
                        Severity.Error,
                        c => c.SnackbarVariant = Variant.Filled);
                    GoBack();
                    return;
                }

                // Setting isLoading to true makes BuildRenderTree emit only the page title until
                // the finally block clears it.
                isLoading = true;
                ChangeLoaderVisibility.Invoke(true);

                // Types are loaded on their own first, because the chosen type decides which lists
                // RefreshDataAsync fetches.
                await RefreshDocumentTypesAsync();
                // First throws when no type has this code. The catch below turns that into a
                // snackbar and a navigation back.
                DocumentType = DocumentTypes.First(dt => dt.Code == DocTypeCode);

                await RefreshDataAsync(DocumentType);

                // DocumentStatuses is filled inside RefreshDataAsync, so this lookup must come
                // after it. As above, a missing "open" status throws into the catch.
                openDocumentStatus = DocumentStatuses.First(ds => ds.Code == "open");

                var documentModel = new DocumentModel(new Document()
                {
                    DocumentType = DocumentType,
                    Series = CurrentTerminal.Series,
                    DocumentStatus = openDocumentStatus
                });
                
                // For outgoing documents, the default origin prefers a location that can store
                // finished products and otherwise falls back to the first one. For example, with
                // children [L1 (false), L2 (true)] the default is L2. It stays null when no origin
                // locations were loaded.
                if (documentModel.DocumentType.OperationType == OperationType.Outgoing)
                {
                    var locations = OriginLocations.SelectMany(l => l.Value);
                    documentModel.OriginLocation = locations.FirstOrDefault(l => l.CanStoreFinishedProducts) ??
                                                   locations.FirstOrDefault();
                }

                // Internal and external documents prefer the opposite: the first location that
                // cannot store finished products, falling back to the first one.
                if (documentModel.DocumentType.OperationType == OperationType.Internal ||
                    documentModel.DocumentType.OperationType == OperationType.External)
                {
                    var locations = OriginLocations.SelectMany(l => l.Value);
                    documentModel.OriginLocation = locations.FirstOrDefault(l => l.CanStoreFinishedProducts == false) ??
                                                  locations.FirstOrDefault();

                    // For these two types the destination list depends on the chosen origin, so it
                    // is built right after the default origin is set.
                    await RefreshDestinationLocationsAsync(DocumentType.OperationType, documentModel.OriginLocation);
                }
                
                if (documentModel.DocumentType.OperationType == OperationType.Incoming)
                {
                    // Incoming documents have no origin, and their destinations come only from the
                    // terminal's location.
                    await RefreshDestinationLocationsAsync(DocumentType.OperationType, null);
                }
                
                
                // The handler is subscribed only after all defaults are assigned, so it reacts
                // only to edits made from here on.
                DocumentModel = documentModel;
                DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
            }
            catch (Exception e)
            {
                // Only the top-level exception message is shown here. Save, by contrast, walks the
                // whole inner-exception chain.
                Snackbar.Add("Erro interno: " + e.Message, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                GoBack();
            }
            finally
            {
                isLoading = false;
                ChangeLoaderVisibility.Invoke(false);
            }
        }

        /// <summary>
        /// Keeps dependent fields in step with DocumentModel. It reacts only to Customer and Driver
        /// changes; every other property name falls through unchanged.
        /// </summary>
        private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(DocumentModel.Customer):
                    // The customer/address coupling applies only to outgoing documents, which are
                    // the only ones that render a customer and delivery address.
                    if (DocumentModel.DocumentType.OperationType == OperationType.Outgoing)
                    {
                        // Drops the chosen origin document when the customer no longer matches it.
                        // For example, if the origin belongs to customer X and the user picks Y,
                        // the origin is cleared. Clearing the customer also clears an origin that
                        // has a customer.
                        if (OriginDocument?.Customer?.Id != DocumentModel.Customer?.Id)
                            OriginDocument = null;

                        // When the origin document is kept, the address whose Id equals the
                        // origin's DeliveryCustomerAddressId is selected. Otherwise the customer's
                        // first address is selected. The result is null when there is no customer
                        // or no address list.
                        if (OriginDocument != null)
                            DocumentModel.DeliveryCustomerAddress = DocumentModel.Customer?.CustomerAddresses
                                ?.FirstOrDefault(a => a.Id == OriginDocument.DeliveryCustomerAddressId);
                        else
                            DocumentModel.DeliveryCustomerAddress =
                                DocumentModel.Customer?.CustomerAddresses?.FirstOrDefault();
                    }

                    break;
                case nameof(DocumentModel.Driver):
                    // Fills the vehicle from the driver's VehicleId only when no vehicle is chosen
                    // yet, so a manual vehicle choice is never overwritten. The lookup yields null
                    // if Vehicles was not loaded for this operation type.
                    if (DocumentModel.Driver?.VehicleId != null && DocumentModel.Vehicle == null)
                    {
                        DocumentModel.Vehicle =
                            Vehicles.FirstOrDefault(v => v.Id == DocumentModel.Driver.VehicleId);
                    }

                    break;
            }
        }
        
        /// <summary>
        /// Read by BuildRenderTree to suppress everything but the page title during initialization.
        /// </summary>
        bool isLoading = false;

        /// <summary>
        /// On failure the error is shown and not rethrown, and DestinationLocations keeps its
        /// previous contents.
        /// </summary>
        private async Task OnOriginLocationChanged()
        {
            try
            {
                await RefreshDestinationLocationsAsync(DocumentType.OperationType, DocumentModel.OriginLocation);
            }
            catch (Exception e)
            {
                Snackbar.Add($"Erro interno : {e.Message}", Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            }
        }

        /// <summary>
        /// Starts every needed load before awaiting them together with Task.WhenAll. Each task
        /// writes a different field, so they do not overwrite one another. Statuses and product
        /// types are loaded for every type. Incoming also loads drivers and vehicles; Internal
        /// loads origins; External loads origins, drivers and vehicles; Outgoing loads origins and
        /// carriers. A failure in any task surfaces from WhenAll into the caller's catch.
        /// </summary>
        private async Task RefreshDataAsync(DocumentType documentType)
        {
           var tasks = new List<Task>()
            {
                RefreshDocumentStatusesAsync(),
                RefreshProductTypesAsync()
            };

            if (documentType.OperationType == OperationType.Incoming)
            {
                tasks.Add(RefreshDriversAsync());
                tasks.Add(RefreshVehiclesAsync());
            }

            if (documentType.OperationType == OperationType.Internal)
            {
                tasks.Add(RefreshOriginLocationsAsync());
            }

            if (documentType.OperationType == OperationType.External)
            {
                tasks.Add(RefreshOriginLocationsAsync());
                tasks.Add(RefreshDriversAsync());
                tasks.Add(RefreshVehiclesAsync());
            }

            if (documentType.OperationType == OperationType.Outgoing)
            {
                tasks.Add(RefreshOriginLocationsAsync());
                tasks.Add(RefreshCarriersAsync());
            }
            
            await Task.WhenAll(tasks);
        }

        /// <summary>
        /// Loads stock-holding locations under the terminal's location, including their Parent. It
        /// drops parentless entries and groups by parent Id, keying each group by the Parent object
        /// of its first member, so children sharing a parent Id land under one key.
        /// </summary>
        private async Task RefreshOriginLocationsAsync()
        {
            var locations = await LocationService.GetAllAsync(null, new LocationFilter()
            {
                HasStock = true,
                ParentId = CurrentTerminal.LocationId
            }, ["Parent"]);
            OriginLocations = locations
                .Where(l => l.Parent != null)
                .GroupBy(l => l.Parent?.Id)
                .ToDictionary(g => g.First().Parent!, g => g.ToList());
        }

        /// <summary>
        /// Chooses the destination query from the operation type. Every branch that queries keeps
        /// only active, non-root, stock-holding locations with a parent, grouped by parent like the
        /// origin list. A null origin, or an operation type not handled here, yields an empty
        /// dictionary.
        /// </summary>
        private async Task RefreshDestinationLocationsAsync(OperationType operationType, Location originLocation)
        {
            if (operationType == OperationType.Incoming)
            {
                // For incoming documents, destinations are the locations under the terminal's own
                // location, and originLocation is ignored.
                var locations = await LocationService.GetAllAsync(null, new LocationFilter()
                {
                    HasStock = true,
                    IsRoot = false,
                    IsActive = true,
                    ParentId = CurrentTerminal.LocationId
                }, ["Parent"]);
                DestinationLocations = locations
                    .Where(l => l.Parent != null)
                    .GroupBy(l => l.Parent?.Id)
                    .ToDictionary(g => g.First().Parent!, g => g.ToList());
            }
            else
            {
                if (originLocation == null)
                {
                    DestinationLocations = [];
                }
                else if (operationType == OperationType.Internal)
                {
                    // For internal documents, destinations are siblings of the origin: same
                    // ParentId, with the origin itself excluded by Id. For example, origin A under
                    // W1 offers the other locations under W1. The null-forgiving Id!.Value throws
                    // if the origin has no Id.
                    var locations = await LocationService.GetAllAsync(null, new LocationFilter()
                    {
                        HasStock = true,
                        IsRoot = false,
                        IsActive = true,
                        ExcludedIds = [originLocation.Id!.Value],
                        ParentId = originLocation.ParentId
                    }, ["Parent"]);
                    DestinationLocations = locations
                        .Where(l => l.Parent != null)
                        .GroupBy(l => l.Parent?.Id)
                        .ToDictionary(g => g.First().Parent!, g => g.ToList());
                }
                else if (operationType == OperationType.External)
                {
                    // For external documents, every qualifying location is fetched and those under
                    // the origin's parent are filtered out afterwards. For example, with the
                    // origin under W1, only locations under W2, W3 and so on remain.
                    var locations = await LocationService.GetAllAsync(null, new LocationFilter()
                    {
                        HasStock = true,
                        IsRoot = false,
                        IsActive = true,
                    }, ["Parent"]);
                    DestinationLocations = locations
                        .Where(l => l.Parent != null && l.Parent?.Id != originLocation.ParentId)
                        .GroupBy(l => l.Parent?.Id)
                        .ToDictionary(g => g.First().Parent!, g => g.ToList());
                }
                else
                {
                    // Outgoing documents render no destination field, so they get an empty
                    // dictionary.
                    DestinationLocations = [];
                }
            }
        }

        /// <summary>
        /// This and the following Refresh methods each replace one list with the service's full
        /// result. RefreshDataAsync decides which of them run.
        /// </summary>
        private async Task RefreshCarriersAsync()
        {
            Carriers = await CarrierService.GetAllAsync();
        }

        private async Task RefreshDocumentStatusesAsync()
        {
            DocumentStatuses = await DocumentStatusService.GetAllAsync();
        }

        private async Task RefreshDocumentTypesAsync()
        {
            DocumentTypes = await DocumentTypeService.GetAllAsync();
        }

        private async Task RefreshDriversAsync()
        {
            Drivers = await DriverService.GetAllAsync();
        }

        private async Task RefreshProductTypesAsync()
        {
            ProductTypes = await ProductTypeService.GetAllAsync();
        }


        private async Task RefreshVehiclesAsync()
        {
            Vehicles = await VehicleService.GetAllAsync();
        }

        /// <summary>
        /// Opens a full-screen supplier search limited to the loaded product type Ids. If the
        /// dialog returns a Supplier, that supplier is reloaded with its product types and egg
        /// producer sites before being assigned.
        /// </summary>
        private async Task SearchSupplier()
        {
            var dialogOptions = new DialogOptions()
            {
                FullScreen = true,
            };

            // ProductTypes is loaded for every operation type in RefreshDataAsync. A product type
            // with a null Id makes Id!.Value throw.
            var filter = new SupplierFilter()
                { ProductTypeIds = ProductTypes.Select(pt => pt.Id!.Value).ToList() };

            var parameters = new DialogParameters<SupplierSearchDialog>()
            {
                {o => o.SupplierFilter, filter},
            };

            // The first await obtains the dialog reference, and the second waits until the dialog
            // closes.
            var dialogResult = await (await DialogService.ShowAsync<SupplierSearchDialog>(null, parameters, dialogOptions)).Result;

            // A null result, or Data that is not a Supplier (for example when the dialog is closed
            // without choosing), leaves the current supplier unchanged.
            if (dialogResult == null || dialogResult.Data is not Supplier supplier)
                return;

            // The dialog's instance is used only for its Id. The stored supplier is the re-fetched
            // one that carries the named includes.
            var supplierVal = await SupplierService.FindByIdAsync(supplier.Id!.Value, ["SupplierProductTypes",
                "EggProducerSites"]);

            DocumentModel.Supplier = supplierVal;
        }

        /// <summary>
        /// Opens a full-screen customer search that includes CustomerAddresses, so the delivery
        /// address select has items once a customer is chosen.
        /// </summary>
        private async Task SearchCustomer()
        {
            var dialogOptions = new DialogOptions()
            {
                FullScreen = true,
            };

            var parameters = new DialogParameters<CustomerSearchDialog>()
            {
                {o => o.Includes, ["CustomerAddresses"]},
                {o => o.ShowHasPendingOrdersFilter, true},
            };

            var dialogResult = await (await DialogService.ShowAsync<CustomerSearchDialog>(null, parameters, dialogOptions)).Result;

            if (dialogResult == null || dialogResult.Data is not Customer customer)
                return;

            // Re-picking the same customer returns early, so no PropertyChanged fires and the
            // current origin document and delivery address stay as they are.
            if (DocumentModel.Customer?.Id == customer.Id)
                return;

            // This assignment raises the Customer change, which re-evaluates the origin document
            // and picks a delivery address in DocumentModel_PropertyChanged.
            DocumentModel.Customer = new CustomerModel(customer);
        }

        /// <summary>
        /// Clears the origin document and the customer reference it filled in. The supplier
        /// reference set by the "RM" branch is not reset here.
        /// </summary>
        private void ClearOriginDocument()
        {
            OriginDocument = null;
            DocumentModel.CustomerDocumentReference = string.Empty;
        }

        /// <summary>
        /// The document chosen as source. Its still-pending lines are copied into the new document
        /// in Save, and the Customer handler clears it when the customer stops matching.
        /// </summary>
        private Document? OriginDocument { get; set; }

        /// <summary>
        /// Only the "EX" and "RM" type codes open a search dialog. For any other code the click
        /// does nothing.
        /// </summary>
        private async Task SearchOriginDocument()
        {
            var options = new DialogOptions { FullScreen = true };

            if (DocumentType.Code == "EX")
            {
                // The current customer entity, possibly null, is handed to the dialog.
                var parameters = new DialogParameters<DocumentECSearchDialog>
                {
                    { o => o.Customer, DocumentModel.Customer?.GetEntity() },
                };

                var dialog = await DialogService.ShowAsync<DocumentECSearchDialog>(null, parameters, options);
                var dialogResult = await dialog.Result;

                if (dialogResult == null || dialogResult.Data is not Document document)
                    return;

                // OriginDocument is set before Customer is assigned. When the Customer change
                // fires, the handler therefore sees matching customer Ids, keeps the origin and
                // picks its delivery address instead of clearing it.
                OriginDocument = document;

                DocumentModel.Customer = new CustomerModel(OriginDocument.Customer!);
                DocumentModel.CustomerDocumentReference = OriginDocument.CustomerDocumentReference;
            }

            if (DocumentType.Code == "RM")
            {
                // The current supplier, possibly null, is handed to the dialog.
                var parameters = new DialogParameters<DocumentRMSearchDialog>
                {
                    { o => o.Supplier, DocumentModel.Supplier }
                };

                var dialog = await DialogService.ShowAsync<DocumentRMSearchDialog>(null, parameters, options);
                var dialogResult = await dialog.Result;

                if (dialogResult == null || dialogResult.Data is not Document document)
                    return;

                OriginDocument = document;
                // The property handler has no Supplier case, so this assignment has no side
                // effects on other fields.
                DocumentModel.Supplier = OriginDocument.Supplier;
                DocumentModel.SupplierDocumentReference = OriginDocument.SupplierDocumentReference;
            }
        }

        /// <summary>
        /// Runs the header checks of DocumentValidator and shows its Reason as an error snackbar
        /// when they fail. Save stops when this returns false.
        /// </summary>
        protected bool ValidateHeader(Document document)
        {
            var result = _documentValidator.ValidateHeader(document);
            if (!result.IsValid)
            {
                Snackbar.Add(result.Reason, Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

            return true;
        }

        private void Cancel()
        {
            GoBack();
        }

        /// <summary>
        /// Evaluated on every render to set the Confirm button's Disabled state.
        /// </summary>
        private bool CanConfirm => ValidateFields();

        /// <summary>
        /// Required fields per operation type. Incoming needs a supplier and a destination.
        /// Outgoing needs an origin and a customer. Internal needs an origin and a destination.
        /// External needs an origin, a destination, a driver and a vehicle. Any other operation
        /// type throws.
        /// </summary>
        private bool ValidateFields()
        {
            switch (DocumentModel.DocumentType.OperationType)
            {
                case var t when t == OperationType.Incoming:
                    return DocumentModel.Supplier != null && DocumentModel.DestinationLocation != null;
                case var t when t == OperationType.Outgoing:
                    return DocumentModel.OriginLocation != null && DocumentModel.Customer != null;
                case var t when t == OperationType.Internal:
                    return DocumentModel.OriginLocation != null && DocumentModel.DestinationLocation != null;
                case var t when t == OperationType.External:
                    return DocumentModel.OriginLocation != null && DocumentModel.DestinationLocation != null &&
                           DocumentModel.Driver != null
                           && DocumentModel.Vehicle != null;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Re-checks the required fields, because Confirm can be invoked regardless of the button
        /// state. It then saves and reloads the saved document by Id to build the target URL from
        /// its Barcode.
        /// </summary>
        private async Task Confirm()
        {
            if (!ValidateFields())
                return;
                
            var documentId = await Save();
            // A null Id means validation failed or the save raised an error that was already
            // shown, so the page stays open.
            if (documentId == null)
                return;

            var document = await DocumentService.FindByIdAsync(documentId.Value);

            NavigationManager.NavigateTo($"/scan-terminal/Documents/{DocTypeCode}/{document.Barcode}", false);
        }

        /// <summary>
        /// Builds the entity from the model, applies header validation, appends pending lines from
        /// the origin document and persists the result. It returns the new Id, or null on
        /// validation failure or error.
        /// </summary>
        protected async Task<Guid?> Save()
        {
            try
            {
                if (DocumentModel == null) return null;

                // The busy scope is disposed when the try block exits, including the early
                // returns.
                using var _ = LayoutService.BeginBusy();

                // Works on a clone of the model's entity, so setting Date here leaves the entity
                // held by the model unchanged.
                Document document = DocumentModel.GetEntity().GetClone();

                document.Date = DateTime.Today;

                // Guarantees a list to Add to when origin lines are copied below.
                document.DocumentLines ??= [];

                if (!ValidateHeader(document))
                    return null;

                if (OriginDocument != null)
                {
                    // The origin is reloaded with DocumentUtil.DocumentIncludes so that its lines
                    // are present. A missing document throws into the catch, which shows it in a
                    // message box.
                    var originDocument = await DocumentService.FindByIdAsync(OriginDocument.Id!.Value, DocumentUtil.DocumentIncludes);
                    
                    if (originDocument == null)
                        throw new Exception("Documento origem nao encontrado");

                    var fulfilledQuantities = new Dictionary<Guid, decimal>();

                    // Fulfilled quantities are fetched only when the origin's type Id equals
                    // DocumentType.ECId. For any other origin the dictionary stays empty, so each
                    // line's whole Quantity counts as pending.
                    if (originDocument.DocumentTypeId == DocumentType.ECId)
                    {
                        fulfilledQuantities = await DocumentService.GetFulfilledQuantitiesAsync(
                            [originDocument.Id!.Value]);
                    }
                    
                    int lineNumber = 1;

                    foreach (var originalLine in originDocument.DocumentLines)
                    {
                        // Pending equals ordered minus fulfilled for that line. For example,
                        // Quantity 10 with 4 fulfilled gives 6, so the line is copied. With 10
                        // fulfilled the result is 0 and the line is skipped.
                        var pendingBalance = originalLine.Quantity - (fulfilledQuantities.TryGetValue(originalLine.Id!.Value, out var v) ? v : 0);

                        if (pendingBalance <= 0)
                            continue;

                        originalLine.OrderedQuantity        = originalLine.Quantity;
                        originalLine.Quantity               = 0;
                        originalLine.OriginDocumentId       = originDocument.Id;
                        originalLine.OriginDocumentLineNumber = originalLine.LineNumber;
                        originalLine.LineNumber             = lineNumber;
                        originalLine.OriginDocumentLineId   = originalLine.Id;
                        // A null Id marks the copied line as new rather than the origin's existing
                        // line.
                        originalLine.Id                     = null;
                        document.DocumentLines.Add(originalLine);

                        lineNumber++;
                    }
                }
                
                // Returns the Id produced by the save, which Confirm uses to reload the document.
                return await DocumentService.SaveDocumentAsync(document);
            }
            catch (Exception ex)
            {
                // Writes the error and stack trace to the browser console through JS interop, then
                // shows a message box listing the message of each exception in the InnerException
                // chain, one per line.
                await JSRuntime.InvokeVoidAsync("console.error", $"[Save Error] {ex.Message}\n{ex.StackTrace}");

                var sb = new System.Text.StringBuilder();
                while (ex is not null)
                {
                    sb.AppendLine(ex.Message);
                    ex = ex.InnerException;
                }

                await DialogService.ShowMessageBoxAsync("Erro","Erro: " + sb);
                return null;
            }
        }

        /// <summary>
        /// Builds the markup by hand. It has a header bar with back and settings buttons, a
        /// scrollable grid of fields and a footer with Cancel and Confirm. Sequence numbers are
        /// fixed literals so that render diffing matches elements across renders. While isLoading
        /// is true, only the page title is emitted.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            builder.AddComponentParameter(1, "ChildContent", (RenderFragment)(titleBuilder => titleBuilder.AddContent(0, DocumentTitle)));
            builder.CloseComponent();

            if (isLoading)
                return;

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "style", "height: 100%; background:black; font-size: 12px");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "d-flex flex-column");
            builder.AddAttribute(6, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "d-flex");
            builder.AddAttribute(9, "Style", "color: white; background:black");

            builder.OpenElement(10, "div");
            builder.OpenComponent<MudButton>(11);
            builder.AddComponentParameter(12, "Class", "rounded-0");
            // The back button calls GoBack directly, the same as Cancel.
            builder.AddComponentParameter(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
            builder.AddComponentParameter(14, "Style", "width: 48px; height: 48px; min-width:0");
            builder.AddComponentParameter(15, "ChildContent", (RenderFragment)(iconBuilder =>
                iconBuilder.AddMarkupContent(0, "<i class=\"fa-sharp fa-light fa-chevron-left\"></i>")));
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(16, "div");
            builder.AddAttribute(17, "class", "d-flex flex-grow-1 px-1 flex-column justify-content-center");
            builder.AddAttribute(18, "style", "font-size: 11px; overflow: hidden;");
            builder.OpenElement(19, "div");
            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "style", "text-align: center; color: white; font-weight: bold; font-style: italic;");
            builder.AddContent(22, DocumentTitle);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(23, "div");
            builder.OpenComponent<MudButton>(24);
            builder.AddComponentParameter(25, "Class", "rounded-0");
            builder.AddComponentParameter(26, "Style", "width: 48px; height: 48px; min-width:0");
            builder.AddComponentParameter(27, "OnClick", OnTerminalSettingsClick);
            builder.AddComponentParameter(28, "ChildContent", (RenderFragment)(iconBuilder =>
                iconBuilder.AddMarkupContent(0, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>")));
            builder.CloseComponent();
            builder.CloseElement();

            builder.CloseElement();

            builder.OpenElement(29, "div");
            builder.AddAttribute(30, "class", "relative d-flex flex-column flex-grow-1");
            builder.AddAttribute(31, "style", "overflow: hidden");
            builder.OpenElement(32, "div");
            builder.AddAttribute(33, "class", "relative d-flex flex-column flex-grow-1");
            builder.AddAttribute(34, "style", " overflow: auto");
            builder.OpenElement(35, "div");
            builder.AddAttribute(36, "class", "p-3 d-flex flex-column flex-grow-1");
            builder.AddAttribute(37, "style", "color: #E5E7EB; background:#1F2937;");

            if (DocumentModel != null)
            {
                builder.OpenComponent<MudGrid>(38);
                // The grid's child content is produced by RenderDocumentFields, which picks the
                // fields for the current operation type.
                builder.AddComponentParameter(39, "ChildContent", (RenderFragment)RenderDocumentFields);
                builder.CloseComponent();
            }

            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(40, "div");
            builder.AddAttribute(41, "class", "d-flex justify-content-between p-1");
            builder.AddAttribute(42, "style", "color: #E5E7EB; background:#1F2937;");
            builder.AddMarkupContent(43, "<div></div>");
            builder.OpenElement(44, "div");

            builder.OpenComponent<MudButton>(45);
            builder.AddComponentParameter(46, "Color", Color.Primary);
            builder.AddComponentParameter(47, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
            builder.AddComponentParameter(48, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(0, "Cancelar")));
            builder.CloseComponent();

            builder.AddMarkupContent(49, " ");

            builder.OpenComponent<MudButton>(50);
            builder.AddComponentParameter(51, "Color", Color.Primary);
            builder.AddComponentParameter(52, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            // Disabled mirrors CanConfirm, so Confirm is clickable only when ValidateFields passes
            // for the current type.
            builder.AddComponentParameter(53, "Disabled", !CanConfirm);
            builder.AddComponentParameter(54, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(0, "Confirmar")));
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Emits one FieldItem per field, chosen by operation type. Incoming shows supplier, origin
        /// document, destination and supplier reference. Outgoing shows origin, customer, origin
        /// document, customer reference, delivery address, carrier and license plate. Internal
        /// shows origin and destination. External shows origin, destination, driver and vehicle.
        /// Each field has its own sequence number, from 0 to 12.
        /// </summary>
        private void RenderDocumentFields(RenderTreeBuilder builder)
        {
            var operationType = DocumentModel.DocumentType.OperationType;

            if (operationType == OperationType.Incoming)
            {
                builder.AddContent(0, FieldItem("Fornecedor", SearchField(SearchSupplier, SupplierContent(DocumentModel.Supplier?.Name))));
                builder.AddContent(1, FieldItem("Documento Origem", SearchField(SearchOriginDocument,
                    ClearableSearchContent(OriginDocument?.Barcode, OriginDocument != null, ClearOriginDocument))));
            }

            if (operationType == OperationType.Outgoing || operationType == OperationType.Internal ||
                operationType == OperationType.External)
            {
                // Choosing an origin stores it and then rebuilds DestinationLocations for that
                // origin. The currently selected destination is not reset here.
                builder.AddContent(2, FieldItem("Armazem Origem", LocationField(OriginLocations, DocumentModel.OriginLocation,
                    EventCallback.Factory.Create<Location>(this, async location =>
                    {
                        DocumentModel.OriginLocation = location;
                        await OnOriginLocationChanged();
                    }))));
            }

            if (operationType == OperationType.Internal || operationType == OperationType.External ||
                operationType == OperationType.Incoming)
            {
                builder.AddContent(3, FieldItem("Armazem Destino", LocationField(DestinationLocations, DocumentModel.DestinationLocation,
                    EventCallback.Factory.Create<Location>(this, location => DocumentModel.DestinationLocation = location))));
            }

            if (operationType == OperationType.Outgoing)
            {
                // The clear action sets Customer to null. The Customer change then drops an origin
                // document that has a customer and empties the delivery address.
                builder.AddContent(4, FieldItem("Cliente", SearchField(SearchCustomer,
                    ClearableSearchContent(DocumentModel.Customer?.Name, DocumentModel.Customer != null, () => DocumentModel.Customer = null))));
                builder.AddContent(5, FieldItem("Documento Origem", SearchField(SearchOriginDocument,
                    ClearableSearchContent(OriginDocument?.Barcode, OriginDocument != null, ClearOriginDocument))));
                // The extra option passed here is Immediate set to true, so the model updates as
                // the user types.
                builder.AddContent(6, FieldItem("Ref. Doc. Cliente.", TextField(DocumentModel.CustomerDocumentReference,
                    value => DocumentModel.CustomerDocumentReference = value, "Immediate", true)));
                builder.AddContent(7, FieldItem("Morada Entrega", DeliveryAddressField()));
                builder.AddContent(8, FieldItem("Transportadora", SelectField(DocumentModel.Carrier,
                    value => DocumentModel.Carrier = value, Carriers, carrier => carrier.Name)));
                // The license plate field passes a Variant option instead of Immediate, so it uses
                // the component's default update timing.
                builder.AddContent(9, FieldItem("Matrícula", TextField(DocumentModel.LicensePlate,
                    value => DocumentModel.LicensePlate = value, "Variant", Variant.Text)));
            }

            if (operationType == OperationType.Incoming)
            {
                builder.AddContent(10, FieldItem("Ref. Doc. Fornecedor", TextField(DocumentModel.SupplierDocumentReference,
                    value => DocumentModel.SupplierDocumentReference = value, "Immediate", true)));
            }

            if (operationType == OperationType.External)
            {
                builder.AddContent(11, FieldItem("Motorista", SelectField(DocumentModel.Driver,
                    value => DocumentModel.Driver = value, Drivers, driver => driver.Name)));
                builder.AddContent(12, FieldItem("Viatura", SelectField(DocumentModel.Vehicle,
                    value => DocumentModel.Vehicle = value, Vehicles, vehicle => vehicle.Model)));
            }
        }

        /// <summary>
        /// Wraps a label and its field in a full-width grid item (xs 12), so fields stack one per
        /// row.
        /// </summary>
        private static RenderFragment FieldItem(string label, RenderFragment content) => builder =>
        {
            builder.OpenComponent<MudItem>(0);
            builder.AddComponentParameter(1, "xs", 12);
            builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(itemBuilder =>
            {
                itemBuilder.OpenComponent<MudText>(0);
                itemBuilder.AddComponentParameter(1, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(0, label)));
                itemBuilder.CloseComponent();
                itemBuilder.AddContent(2, content);
            }));
            builder.CloseComponent();
        };

        /// <summary>
        /// Renders the field as a read-only clickable area. Clicking anywhere in it runs the given
        /// search, which opens a dialog.
        /// </summary>
        private RenderFragment SearchField(Func<Task> onSearch, RenderFragment content) => builder =>
        {
            builder.OpenComponent<MudField>(0);
            builder.AddComponentParameter(1, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onSearch));
            builder.AddComponentParameter(2, "readOnly", "true");
            builder.AddComponentParameter(3, "Variant", Variant.Text);
            builder.AddComponentParameter(4, "Adornment", Adornment.End);
            builder.AddComponentParameter(5, "ChildContent", content);
            builder.CloseComponent();
        };

        private static RenderFragment SupplierContent(string? name) => builder =>
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex justify-space-between cursor-pointer");
            builder.OpenElement(2, "span");
            builder.AddContent(3, name);
            builder.CloseElement();
            builder.AddMarkupContent(4, "<i class='fa-sharp fa-light fa-list' style=\"font-size: 22px\"></i>");
            builder.CloseElement();
        };

        /// <summary>
        /// Shows the current text and, when canClear is true, a clear button. The button prevents
        /// the default action and stops propagation, so clearing does not also trigger the
        /// surrounding SearchField click that opens the dialog.
        /// </summary>
        private RenderFragment ClearableSearchContent(string? text, bool canClear, Action onClear) => builder =>
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex justify-space-between cursor-pointer align-center");
            builder.OpenElement(2, "span");
            builder.AddContent(3, text);
            builder.CloseElement();
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "d-flex ");
            if (canClear)
            {
                builder.OpenElement(6, "button");
                builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onClear));
                builder.AddEventPreventDefaultAttribute(8, "onclick", true);
                builder.AddEventStopPropagationAttribute(9, "onclick", true);
                builder.AddAttribute(10, "class", "mr-3");
                builder.AddMarkupContent(11, "<i class='fa-sharp fa-light fa-xmark' style=\"font-size: 20px\"></i>");
                builder.CloseElement();
            }
            builder.AddMarkupContent(12, "<i class='fa-sharp fa-light fa-list ' style=\"font-size: 20px\"></i>");
            builder.CloseElement();
            builder.CloseElement();
        };

        /// <summary>
        /// Hands the parent-grouped locations to LocationSelect with two-way binding through Value
        /// and ValueChanged.
        /// </summary>
        private static RenderFragment LocationField(Dictionary<Location, List<Location>> locations, Location? value,
            EventCallback<Location> valueChanged) => builder =>
        {
            builder.OpenComponent<LocationSelect>(0);
            builder.AddComponentParameter(1, "LocationsByParent", locations);
            builder.AddComponentParameter(2, "Value", value);
            builder.AddComponentParameter(3, "ValueChanged", valueChanged);
            builder.CloseComponent();
        };

        /// <summary>
        /// optionName and optionValue add one extra MudTextField parameter by name, which is how
        /// callers choose between Immediate and Variant.
        /// </summary>
        private RenderFragment TextField(string? value, Action<string> setValue, string optionName, object optionValue) => builder =>
        {
            builder.OpenComponent<MudTextField<string>>(0);
            builder.AddComponentParameter(1, optionName, optionValue);
            builder.AddComponentParameter(2, "Value", value);
            builder.AddComponentParameter(3, "ValueChanged", EventCallback.Factory.Create<string>(this, setValue));
            builder.CloseComponent();
        };

        /// <summary>
        /// The select is disabled while the customer has no address list. Items are generated from
        /// that same list, and it shows each address by Name, or an empty string for null.
        /// </summary>
        private RenderFragment DeliveryAddressField() => builder =>
        {
            builder.OpenComponent<MudSelect<CustomerAddressModel>>(0);
            builder.AddComponentParameter(1, "Disabled", DocumentModel.Customer?.CustomerAddresses == null);
            builder.AddComponentParameter(2, "ToStringFunc", new Func<CustomerAddressModel, string>(a => a?.Name ?? string.Empty));
            builder.AddComponentParameter(3, "Value", DocumentModel.DeliveryCustomerAddress);
            builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<CustomerAddressModel>(this,
                value => DocumentModel.DeliveryCustomerAddress = value));
            builder.AddComponentParameter(5, "ChildContent", (RenderFragment)(itemsBuilder =>
            {
                if (DocumentModel.Customer?.CustomerAddresses == null)
                    return;

                foreach (var customerAddress in DocumentModel.Customer.CustomerAddresses)
                {
                    itemsBuilder.OpenComponent<MudSelectItem<CustomerAddressModel>>(0);
                    itemsBuilder.AddComponentParameter(1, "Value", customerAddress);
                    itemsBuilder.AddComponentParameter(2, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(0, customerAddress.Name)));
                    itemsBuilder.CloseComponent();
                }
            }));
            builder.CloseComponent();
        };

        /// <summary>
        /// A generic select bound to value and setValue. It renders one item per element of items,
        /// labeled by itemText. Items are enumerated each time the child content renders.
        /// </summary>
        private RenderFragment SelectField<T>(T value, Action<T> setValue, IEnumerable<T> items, Func<T, string?> itemText) => builder =>
        {
            builder.OpenComponent<MudSelect<T>>(0);
            builder.AddComponentParameter(1, "Value", value);
            builder.AddComponentParameter(2, "ValueChanged", EventCallback.Factory.Create<T>(this, setValue));
            builder.AddComponentParameter(3, "ChildContent", (RenderFragment)(itemsBuilder =>
            {
                foreach (var item in items)
                {
                    itemsBuilder.OpenComponent<MudSelectItem<T>>(0);
                    itemsBuilder.AddComponentParameter(1, "Value", item);
                    itemsBuilder.AddComponentParameter(2, "ChildContent", (RenderFragment)(textBuilder => textBuilder.AddContent(0, itemText(item))));
                    itemsBuilder.CloseComponent();
                }
            }));
            builder.CloseComponent();
        };
        
        #region Validators

        /// <summary>
        /// One validator instance is shared by every ValidateHeader call on this page.
        /// </summary>
        private DocumentValidator _documentValidator = new();

        #endregion
    }
}
