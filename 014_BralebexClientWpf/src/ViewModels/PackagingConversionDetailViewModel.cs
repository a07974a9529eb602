/*
 * Holds the state behind the packaging conversion document screen: injected services, reference
 * entities such as the document type, terminal, company, locations and series, and observable
 * properties whose generated setters re-evaluate command availability and refresh derived flags.
 * IsViewMode combines the model's lock with IsClosed, and CanSelectOriginStock and
 * CanEditConversionDefinition are built on it, so locking or closing a document disables origin
 * selection and conversion editing together. Quantity and SelectedProductPackaging, like the
 * origin stock and the chosen operation, each re-evaluate ApplyCommand when changed, so applying a
 * conversion tracks all of its inputs.
 */
using System.Collections.ObjectModel;
using System.Linq;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Managers;
using Bralebex.Client.Processors;
using Bralebex.Client.Services;
using Bralebex.Client.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Models;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Interfaces;
using Bralebex.Reporting;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf;
using Bralebex.UI.Wpf.Interfaces;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// ViewModel for DocumentCE - Packaging Conversion.
/// </summary>
public partial class PackagingConversionDetailViewModel : ViewModelBase, ITextInputHandler
{
    /// <summary>
    /// Collaborators are readonly, so they can only be assigned in the constructor or an
    /// initializer and stay fixed for the lifetime of the view model.
    /// </summary>
    private readonly IApiClient _apiClient;
    private readonly BarcodeProcessor _barcodeProcessor;
    private readonly ICompanyService _companyService;
    private readonly IDocumentLeaseStore _documentLeaseStore;
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly IDocumentService _documentService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IHandlingUnitTypeService _handlingUnitTypeService;
    private readonly ILocationService _locationService;
    private readonly Microsoft.Extensions.Logging.ILogger<DocumentRMDetailViewModel> _logger;
    private readonly ILotService _lotService;
    private readonly ILotTypeService _lotTypeService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly ISequenceCounterService _sequenceCounterService;
    private readonly ISeriesService _seriesService;
    private readonly SessionManager _sessionManager;
    private readonly ISupplierService _supplierService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;

    /// <summary>
    /// Reference entities and the lease are not readonly, so they can be assigned or replaced after
    /// construction, unlike the services above.
    /// </summary>
    private DocumentType _ceDocumentType;
    private HandlingUnitType _palletHandlingUnitType;
    private Company _company;
    private Terminal _terminal;
    private Location _terminalBuilding;
    private Location _productionLocation;
    private Series _terminalSeries;
    private DocumentLease _documentLease;
    /// <summary>
    /// Nullable, so code using the timer has to allow for it not having been created.
    /// </summary>
    private Timer? _timer;

    /// <summary>
    /// Readonly, so the document identity this view model was built for cannot change afterwards.
    /// </summary>
    private readonly Guid? _documentId;
    private bool _isRestoringDocument;
    /// <summary>
    /// Feeds CanEditConversionDefinition: while true, the conversion definition stays locked even
    /// if the document itself is still editable. It is a plain field, so changing it raises no
    /// property change on its own.
    /// </summary>
    private bool _isRestoredDocumentHeader;
    private BOM? _bom;

    /// <summary>
    /// Save, finish, cancel and print commands, IsEditMode, DocumentTitle and IsViewMode all read
    /// this model, so replacing it re-evaluates the commands and raises change notifications for
    /// those computed properties.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveAndFinishCommand))]
    [NotifyCanExecuteChangedFor(nameof(CancelDocumentCommand))]
    [NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
    [NotifyCanExecuteChangedFor(nameof(PrintAllLabelsCommand))]
    [NotifyPropertyChangedFor(nameof(IsEditMode))]
    [NotifyPropertyChangedFor(nameof(DocumentTitle))]
    [NotifyPropertyChangedFor(nameof(IsViewMode))]
    public partial DocumentModel? DocumentModel { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<HandlingUnit> HandlingUnits { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<DocumentStatus> DocumentStatuses { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<Location> DestinationLocations { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<Series> Series { get; set; }

    /// <summary>
    /// Removing or packing a line needs a selected line, so both commands are re-evaluated whenever
    /// the selection changes.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
    [NotifyCanExecuteChangedFor(nameof(PackLinesCommand))]
    public partial DocumentLineModel? SelectedLine { get; set; }

    [ObservableProperty]
    public partial Document? OriginDocument { get; set; }

    /// <summary>
    /// Selected origin stock level (product, lot, location, handling unit, balance, packaging).
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    [NotifyCanExecuteChangedFor(nameof(DestinationProductSearchCommand))]
    public partial StockLevel? OriginStockLevel { get; set; }

    /// <summary>
    /// The operation decides whether the packaging picker is enabled and whether applying or
    /// searching a destination product is allowed, hence the notifications.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsProductPackagingEnabled))]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    [NotifyCanExecuteChangedFor(nameof(DestinationProductSearchCommand))]
    public partial PackagingConversionOperation? SelectedPackagingConversionOperation { get; set; }

    /// <summary>
    /// IsViewMode, CanSelectOriginStock and CanEditConversionDefinition are plain getters, so they
    /// only refresh because this setter notifies them; line allocation and line removal commands
    /// are re-evaluated for the same reason.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsViewMode))]
    [NotifyPropertyChangedFor(nameof(CanEditConversionDefinition))]
    [NotifyPropertyChangedFor(nameof(CanSelectOriginStock))]
    [NotifyCanExecuteChangedFor(nameof(EditDocumentLineAllocationCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteComponentAllocationCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
    public partial bool IsClosed { get; set; }

    /// <summary>
    /// A saved document, one with an Id, shows the type description and its barcode, for example
    /// "Conversion CE0001"; an unsaved one shows "Criar Conversion". If the document type is null,
    /// the null-conditional makes the description an empty string.
    /// </summary>
    public string DocumentTitle
    {
        get
        {
            if (DocumentModel.Id.HasValue)
            {
                return $"{_ceDocumentType?.Description} {DocumentModel.Barcode}";
            }

            return $"Criar {_ceDocumentType?.Description}";
        }
    }

    /// <summary>
    /// Indicates whether the confirm document button is visible (open or draft documents).
    /// </summary>
    public bool IsConfirmButtonVisible =>
        DocumentModel.DocumentStatus?.Code == "open" ||
        DocumentModel.DocumentStatus?.Code == "draft";

    /// <summary>
    /// Unlike the confirm button, cancelling also requires an Id, so a document that has never been
    /// saved cannot be cancelled even when its status is open or draft.
    /// </summary>
    public bool IsCancelDocumentButtonVisible =>
        DocumentModel.Id.HasValue &&
        (DocumentModel.DocumentStatus?.Code == "open" ||
         DocumentModel.DocumentStatus?.Code == "draft");

    /// <summary>
    /// Indicates whether the document is read-only (locked or closed).
    /// </summary>
    public bool IsViewMode => DocumentModel.IsLocked || IsClosed;

    /// <summary>
    /// Allows selection of the origin stock level.
    /// </summary>
    public bool CanSelectOriginStock => !IsViewMode;

    /// <summary>
    /// Conversion definition (origin/destination operation and candidate lines) can be edited before applying.
    /// Disabled in view mode and when restored from a server document.
    /// </summary>
    public bool CanEditConversionDefinition => CanSelectOriginStock && !_isRestoredDocumentHeader;

    [ObservableProperty]
    public partial bool IsLeased { get; set; }

    [ObservableProperty]
    public partial string? LeasedBy { get; set; }

    /// <summary>
    /// Quantity of origin units to convert.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    public partial int Quantity { get; set; }

    /// <summary>
    /// Selected destination product packaging (the packaging of the destination product to produce).
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsProductPackagingEnabled))]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    public partial ProductPackaging? SelectedProductPackaging { get; set; }

    /// <summary>
    /// The view model raises this to ask to be closed; it is nullable because it may have no
    /// subscribers.
    /// </summary>
    public event Action? RequestClose;
    /// <summary>
    /// Settable from outside and null until assigned.
    /// </summary>
    public System.Windows.Window? Window { get; set; }
}
