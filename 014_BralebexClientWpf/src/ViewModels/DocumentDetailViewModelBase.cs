/*
 * Drives a terminal document screen from its first load to its close. InitializeAsync, run once
 * through the base class, loads the terminal, document type and statuses. It then either loads the
 * given document, takes its lease and follows other terminals' saves, or builds a new document
 * from the origin document's lines. Scans go through ProcessBarcodeAsync, which resolves product,
 * pallet, lot and quantity, lets an allocation dialog confirm them and adds them to a line; the
 * line commands edit the same line collection. SaveCoreAsync validates, renumbers, stores and
 * reloads the document, and DisposeAsync stops renewals and releases the lease.
 */
using System.Collections.ObjectModel;
using System.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Managers;
using Bralebex.Client.Processors;
using Bralebex.Client.Services;
using Bralebex.Client.ViewModels;
using Bralebex.Client.Wpf.TerminalDialogs;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Bralebex.UI.Wpf.Interfaces;
using Microsoft.Extensions.Logging;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// What the terminal's document screens (RM, EX, CE) share: the document of one type is loaded, or
/// created from an origin document, held under a lease while it is edited, filled by scanning or
/// through the line dialogs, and saved, finished, cancelled and printed. A document leased by
/// another terminal, finished or cancelled is only shown.
/// </summary>
public abstract partial class DocumentDetailViewModelBase : ViewModelBase, ITextInputHandler, IAsyncDisposable
{
    /// <summary>
    /// Each acquire and renew asks for 30 seconds, and the renew timer fires every 15.
    /// </summary>
    private static readonly TimeSpan LeaseDuration = TimeSpan.FromSeconds(30);

    protected readonly IApiClient _apiClient;
    protected readonly BarcodeProcessor _barcodeProcessor;
    protected readonly DocumentPrintingService _documentPrintingService;
    protected readonly IDocumentLeaseStore _documentLeaseStore;
    protected readonly IDocumentService _documentService;
    protected readonly IDocumentSynchronizer _documentSynchronizer;
    protected readonly IDocumentStatusService _documentStatusService;
    protected readonly IDocumentTypeService _documentTypeService;
    protected readonly IEntityEventStore _entityEventStore;
    protected readonly IHandlingUnitService _handlingUnitService;
    protected readonly IInventoryService _inventoryService;
    protected readonly ILogger _logger;
    protected readonly IMessageDialogService _messageDialogService;
    protected readonly IProductService _productService;
    protected readonly SessionManager _sessionManager;
    protected readonly ITerminalService _terminalService;
    protected readonly IToastManager _toastManager;

    private readonly Guid? _documentId;
    private readonly Guid? _fromDocumentId;
    private readonly string _documentTypeCode;

    /// <summary>
    /// These are assigned in InitializeAsync, and members that use them depend on that load having
    /// completed.
    /// </summary>
    protected Terminal _terminal = null!;
    protected DocumentType _documentType = null!;
    private List<DocumentStatus> _documentStatuses = [];
    /// <summary>
    /// This terminal's lease on the document. It is null when no lease is held: offline, leased by
    /// another terminal, closed, new, or after a renewal that returned none.
    /// </summary>
    private DocumentLease? _documentLease;
    private Timer? _leaseTimer;
    /// <summary>
    /// A 0/1 gate set with Interlocked and cleared with Volatile, so that overlapping scans are
    /// dropped rather than queued.
    /// </summary>
    private int _isProcessingBarcode;

    /// <summary>
    /// Raised to ask the hosting dialog to close.
    /// </summary>
    public event Action? RequestClose;

    public System.Windows.Window? Window { get; set; }

    /// <summary>
    /// Replacing the model re-evaluates the title, the view-mode and closed flags, and every
    /// document-level command.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DocumentTitle))]
    [NotifyPropertyChangedFor(nameof(IsViewMode))]
    [NotifyPropertyChangedFor(nameof(IsClosed))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveAndFinishCommand))]
    [NotifyCanExecuteChangedFor(nameof(CancelDocumentCommand))]
    [NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
    [NotifyCanExecuteChangedFor(nameof(AddLineCommand))]
    public partial DocumentModel? DocumentModel { get; set; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditLineCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
    public partial DocumentLineModel? SelectedLine { get; set; }

    /// <summary>
    /// Destination pallets of this document's allocations. The list is rebuilt on each load,
    /// extended by scans, and handed to the line and allocation dialogs.
    /// </summary>
    public ObservableCollection<HandlingUnit> HandlingUnits { get; } = [];

    /// <summary>
    /// Set when another terminal holds the lease; LeasedBy then names that terminal.
    /// </summary>
    [ObservableProperty]
    public partial bool IsLeased { get; set; }

    [ObservableProperty]
    public partial string? LeasedBy { get; set; }

    /// <summary>
    /// A model without an Id is not stored yet, so the title reads as a creation, e.g. "Criar "
    /// followed by the type's description.
    /// </summary>
    public string DocumentTitle => DocumentModel?.Id is null
        ? $"Criar {_documentType?.Description}"
        : $"{_documentType?.Description} {DocumentModel.Barcode}";

    /// <summary>
    /// A finished or cancelled document can no longer change.
    /// </summary>
    public bool IsClosed => DocumentModel?.DocumentStatus?.Code is "finished" or "canceled";

    /// <summary>
    /// With no model yet, everything is read-only; IsLocked is set by ShowLeasedAsync when another
    /// terminal holds the lease.
    /// </summary>
    public bool IsViewMode => DocumentModel == null || DocumentModel.IsLocked || IsClosed;

    /// <summary>
    /// Only resolves services and keeps the arguments; nothing is loaded until
    /// EnsureInitializedAsync runs InitializeAsync.
    /// </summary>
    protected DocumentDetailViewModelBase(Guid? documentId, Guid? fromDocumentId, string documentTypeCode)
    {
        _apiClient = ServiceLocator.GetRequiredService<IApiClient>();
        _barcodeProcessor = ServiceLocator.GetRequiredService<BarcodeProcessor>();
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _documentLeaseStore = ServiceLocator.GetRequiredService<IDocumentLeaseStore>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentSynchronizer = ServiceLocator.GetRequiredService<IDocumentSynchronizer>();
        _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<DocumentDetailViewModelBase>>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();

        _documentId = documentId;
        _fromDocumentId = fromDocumentId;
        _documentTypeCode = documentTypeCode;
    }

    #region Loading

    /// <summary>
    /// Any failure during loading is logged, shown, and followed by RequestClose, so the host can
    /// close a screen that did not load.
    /// </summary>
    protected override async Task InitializeAsync()
    {
        try
        {
            IsBusy = true;

            await _barcodeProcessor.InitializeAsync();

            // The terminal is loaded with its series and location, which new documents use. A
            // session without a terminal, or an unknown terminal id, throws into the catch below.
            _terminal = await _terminalService.FindByIdAsync(
                _sessionManager.TerminalId ?? throw new InvalidOperationException("Sessão sem terminal"),
                [nameof(Terminal.Series), nameof(Terminal.Location)])
                ?? throw new Exception("Terminal não encontrado");

            var documentTypes = await _documentTypeService.GetAllAsync();
            // First throws when no type has the screen's code, which also ends in the catch below.
            _documentType = documentTypes.First(dt => dt.Code == _documentTypeCode);
            _documentStatuses = await _documentStatusService.GetAllAsync();

            // A given id opens an existing document; no id creates a new one.
            if (_documentId.HasValue)
            {
                await LoadDocumentAsync(_documentId.Value);
                // Leases are kept by the server; offline the document is edited without one.
                if (_apiClient.IsConnected)
                {
                    await AcquireLeaseAsync();
                }

                // A document shown read-only follows the changes the lease holder saves.
                _entityEventStore.RegisterHandler<EntityUpdatedEvent<Document, Guid>>(async evt =>
                {
                    // Saves of other documents are ignored. While this terminal holds the lease
                    // the event is ignored too, since a reload would replace the model being
                    // edited here.
                    if (DocumentModel?.Id != evt.EntityId || _documentLease != null)
                    {
                        return;
                    }

                    // The reload is marshalled to the UI thread because it replaces bound
                    // properties and collections.
                    await _uiThreadHelper.RunOnUIThreadAsync(() => LoadDocumentAsync(evt.EntityId));
                });
            }
            else
            {
                await CreateDocumentAsync();
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao carregar documento");
            _messageDialogService.Show($"Erro ao carregar documento: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
            RequestClose?.Invoke();
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Used on first load, after each save and on update events; it throws when the document is not
    /// found.
    /// </summary>
    private async Task LoadDocumentAsync(Guid documentId)
    {
        var document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentIncludes)
            ?? throw new Exception("Documento não encontrado");

        // The lock set by ShowLeasedAsync is carried into the new model, so a reload does not
        // unlock a document leased by another terminal.
        var isLocked = DocumentModel?.IsLocked ?? false;
        DocumentModel = new DocumentModel(document) { IsLocked = isLocked };

        // The pallets the allocations put the goods on are kept apart, so the allocation dialogs
        // can offer them again.
        var handlingUnitIds = DocumentModel.DocumentLines
            .SelectMany(dl => dl.DocumentLineAllocations)
            .Where(dla => dla.DestinationHandlingUnitId != null)
            .Select(dla => dla.DestinationHandlingUnitId!.Value)
            .Distinct()
            .ToList();
        // The service call is skipped when no allocation names a destination pallet.
        var handlingUnits = handlingUnitIds.Count == 0 ? [] : await _handlingUnitService.GetByIdsAsync(handlingUnitIds);

        HandlingUnits.Clear();
        foreach (var handlingUnit in handlingUnits)
        {
            HandlingUnits.Add(handlingUnit);
        }

        OnPropertyChanged(nameof(IsViewMode));
    }

    private async Task CreateDocumentAsync()
    {
        Document? originDocument = null;
        if (_fromDocumentId.HasValue)
        {
            originDocument = await _documentService.FindByIdAsync(_fromDocumentId.Value, DocumentUtil.DocumentIncludes)
                ?? throw new Exception("Documento de origem não encontrado");
        }

        // The new document is stamped with the local creation time and has no Id until it is
        // saved.
        var document = new Document
        {
            Date = DateTime.Now,
            RelatedDocumentId = originDocument?.Id,
            DocumentLines = [],
        };

        var documentModel = new DocumentModel(document)
        {
            DocumentType = _documentType,
            DocumentStatus = _documentStatuses.First(ds => ds.Code == "open"),
            Series = _terminal.Series,
        };

        // The subclass fills the header before the origin lines are copied; the CE screen, for
        // example, sets the terminal's location as both origin and destination.
        ConfigureNewDocument(documentModel, originDocument);

        // The lines of the origin document are copied with their ordered quantity, so the goods
        // read are counted against them.
        foreach (var originLine in originDocument?.DocumentLines?.OrderBy(l => l.LineNumber) ?? Enumerable.Empty<DocumentLine>())
        {
            // Each copy keeps the origin line number, starts with no allocations and leaves
            // Quantity unset, while OrderedQuantity takes the origin quantity. An origin line of
            // 100 units thus becomes a line ordering 100 with nothing read yet.
            var line = new DocumentLineModel(new DocumentLine
            {
                LineNumber = originLine.LineNumber,
                OriginDocumentId = originDocument!.Id,
                OriginDocumentLineId = originLine.Id,
                OriginDocumentLineNumber = originLine.LineNumber,
                ProductId = originLine.ProductId,
                Product = originLine.Product,
                Description = originLine.Description,
                UOMId = originLine.UOMId,
                UOM = originLine.UOM,
                ProductPackagingId = originLine.ProductPackagingId,
                OrderedQuantity = originLine.Quantity,
                DocumentLineAllocations = [],
            });
            documentModel.DocumentLines.Add(line);
        }

        DocumentModel = documentModel;
    }

    /// <summary>
    /// Fills the header of a new document: locations, and the customer or supplier taken from the
    /// origin document when there is one.
    /// </summary>
    protected abstract void ConfigureNewDocument(DocumentModel documentModel, Document? originDocument);

    #endregion

    #region Lease

    private async Task AcquireLeaseAsync()
    {
        // New and closed documents take no lease.
        if (DocumentModel?.Id is not { } documentId || IsClosed)
        {
            return;
        }

        var currentLease = await _documentLeaseStore.FindByDocumentIdAsync(documentId);
        // A lease recorded for another terminal makes the screen read-only without an acquire
        // attempt. A lease already recorded for this terminal falls through to AcquireAsync like a
        // free document.
        if (currentLease != null && currentLease.TerminalId != _terminal.Id)
        {
            await ShowLeasedAsync(currentLease);
            return;
        }

        _documentLease = await _documentLeaseStore.AcquireAsync(documentId, _terminal.Id!.Value, LeaseDuration);
        // When the acquire returns null, the holder is looked up again so it can be named. If none
        // is found, the document stays editable with no lease and no renew timer.
        if (_documentLease == null)
        {
            var holder = await _documentLeaseStore.FindByDocumentIdAsync(documentId);
            if (holder != null)
            {
                await ShowLeasedAsync(holder);
            }

            return;
        }

        // Renewed at half its life, so one missed renewal still leaves the lease valid.
        _leaseTimer = new Timer(_ => _ = RenewLeaseAsync(), null, LeaseDuration / 2, LeaseDuration / 2);
    }

    private async Task ShowLeasedAsync(DocumentLease lease)
    {
        var holder = await _terminalService.FindByIdAsync(lease.TerminalId);
        // When the terminal record is not found, the raw terminal id is shown instead.
        LeasedBy = holder?.Name ?? lease.TerminalId.ToString();
        IsLeased = true;
        // The model has to be loaded before this runs; LoadDocumentAsync keeps the lock across
        // later reloads.
        DocumentModel!.IsLocked = true;
        OnPropertyChanged(nameof(IsViewMode));
    }

    /// <summary>
    /// Runs from a thread-pool timer callback whose task is discarded, so every failure is caught
    /// and logged here and the timer keeps firing.
    /// </summary>
    private async Task RenewLeaseAsync()
    {
        try
        {
            if (_documentLease != null)
            {
                // A null result from RenewAsync counts as a lost lease and falls into the
                // re-acquire below on the same tick.
                _documentLease = await _documentLeaseStore.RenewAsync(_documentLease, LeaseDuration);
            }

            // A lost lease is taken again, as long as nobody else has taken it meanwhile.
            if (_documentLease == null && DocumentModel?.Id is { } documentId)
            {
                // If this also returns null the field stays null and the next tick tries again;
                // the screen is not marked as leased by another terminal here.
                _documentLease = await _documentLeaseStore.AcquireAsync(documentId, _terminal.Id!.Value, LeaseDuration);
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Erro ao renovar a reserva do documento");
        }
    }

    public async ValueTask DisposeAsync()
    {
        if (_leaseTimer != null)
        {
            // The timer is stopped before the release so that no new renewal tick starts after it.
            await _leaseTimer.DisposeAsync();
            _leaseTimer = null;
        }

        if (_documentLease != null)
        {
            try
            {
                // A failed release is only logged, and the field is cleared either way.
                await _documentLeaseStore.ReleaseAsync(_documentLease);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Erro ao libertar a reserva do documento");
            }

            _documentLease = null;
        }

        GC.SuppressFinalize(this);
    }

    #endregion

    #region Scanning

    public async Task HandleTextInputAsync(string text)
    {
        // Read-only screens and blank input ignore scans.
        if (IsViewMode || string.IsNullOrWhiteSpace(text))
        {
            return;
        }

        // One scan at a time; a scan arriving while another is processed is dropped.
        if (Interlocked.Exchange(ref _isProcessingBarcode, 1) == 1)
        {
            return;
        }

        try
        {
            // A processing error appears as a toast and leaves the screen open.
            await ProcessBarcodeAsync(text.Trim());
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao processar código de barras");
            _toastManager.ShowError(ex.Message, "Erro");
        }
        finally
        {
            // The gate reopens even when processing failed.
            Volatile.Write(ref _isProcessingBarcode, 0);
        }
    }

    /// <summary>
    /// Incoming documents read supplier codes; the others read the codes of the stock they take.
    /// </summary>
    protected virtual bool IsIncoming => _documentType.OperationType == OperationType.Incoming;

    private async Task ProcessBarcodeAsync(string barcode)
    {
        // Incoming scans are parsed against the document's supplier; outgoing scans are parsed
        // without one.
        var result = IsIncoming
            ? await _barcodeProcessor.ProcessIncoming(barcode, DocumentModel!.SupplierId)
            : await _barcodeProcessor.ProcessOutgoing(barcode);

        // A GS1 pallet label (AI 00) names its pallet by the SSCC, as a plain SSCC does.
        var handlingUnitId = result.HandlingUnitId;
        if (!IsIncoming && handlingUnitId == null && result.Gs1Data?.Sscc != null)
        {
            handlingUnitId = (await _handlingUnitService.FindByLabelCodeAsync(result.Gs1Data.Sscc))?.Id;
        }

        HandlingUnit? originHandlingUnit = null;
        StockLevel? palletStock = null;
        if (handlingUnitId.HasValue)
        {
            originHandlingUnit = await _handlingUnitService.FindByIdAsync(handlingUnitId.Value);

            // A pallet taken out of stock gives its product, lot and quantity, as the scan
            // terminal reads one: its one stock under the document's origin (a building's houses
            // included), taken from where it is.
            if (!IsIncoming)
            {
                var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
                {
                    HandlingUnitIds = [handlingUnitId.Value],
                    BuildingId = DocumentModel!.OriginLocationId,
                }, false);
                // Zero or several stock levels leave palletStock null, so product and quantity
                // then come from the barcode.
                palletStock = stockLevels.Count == 1 ? stockLevels[0] : null;
            }
        }

        // The pallet's product wins over the barcode's. With neither, the code is reported as not
        // recognised.
        if ((palletStock?.Product.Id ?? result.ProductId) is not { } productId)
        {
            _toastManager.ShowWarning($"Código não reconhecido: {barcode}", "Leitura");
            return;
        }

        var product = await _productService.FindByIdAsync(productId, ProductUtil.MinimalIncludes);
        if (product == null)
        {
            _toastManager.ShowWarning("Produto não encontrado", "Leitura");
            return;
        }

        // The pallet's available stock comes first, then the GS1 variable count, then the GS1
        // trade item count, then the DraralixBoxQrData quantity, and 1 when none is present. A GS1
        // label with trade item count 12 and no variable count gives 12.
        var quantity = palletStock?.Available ?? (decimal?)(result.Gs1Data?.VariableCount ?? result.Gs1Data?.TradeItemCount ?? result.DraralixBoxQrData?.Quantity) ?? 1m;
        // Lines are matched by product only, so a second scan of the same product adds another
        // allocation to the same line.
        var line = FindOrCreateLine(product, out var isNewLine);

        // Quantity is capped by the line's ordered quantity when there is one: 12 read against an
        // order of 10 proposes 10, and a line with no order keeps 12. The scanned pallet is both
        // origin and destination. A lot from stock carries its id; a lot built from the barcode
        // has none, so LotId stays null.
        var allocation = new DocumentLineAllocation
        {
            ProductId = product.Id,
            Product = product,
            ProductPackagingId = palletStock != null ? palletStock.ProductPackaging?.Id : result.ProductPackagingId,
            Quantity = line.OrderedQuantity > 0 ? Math.Min(quantity, line.OrderedQuantity) : quantity,
            UOMId = line.UOM?.Id ?? product.UOMId,
            UOM = line.UOM ?? product.UOM,
            OriginLocationId = palletStock?.Location.Id ?? DocumentModel!.OriginLocationId,
            OriginLocation = palletStock?.Location ?? DocumentModel!.OriginLocation,
            DestinationLocationId = DocumentModel.DestinationLocationId,
            DestinationLocation = DocumentModel.DestinationLocation,
            OriginHandlingUnitId = originHandlingUnit?.Id,
            OriginHandlingUnit = originHandlingUnit,
            DestinationHandlingUnitId = originHandlingUnit?.Id,
            DestinationHandlingUnit = originHandlingUnit,
            LotId = palletStock?.Lot?.Id,
            Lot = palletStock?.Lot ?? CreateLotFromBarcode(result, product),
        };

        // The dialog can change the proposal; null means cancelled, and nothing is added.
        var confirmed = ShowAllocationDialog(line, allocation);
        if (confirmed == null)
        {
            return;
        }

        AddAllocation(line, confirmed, isNewLine);
    }

    private static Lot? CreateLotFromBarcode(BarcodeParseResult result, Product product)
    {
        // The GS1 batch code wins over the QR lot code, and a blank code means no lot.
        var lotCode = result.Gs1Data?.BatchOrLot ?? result.DraralixBoxQrData?.LotCode;
        if (string.IsNullOrWhiteSpace(lotCode))
        {
            return null;
        }

        // The same code fills both lot fields. Production date falls back to packaging date, and
        // best-before falls back to the GS1 expiration date and then to the QR date.
        return new Lot
        {
            Code = lotCode,
            SupplierLotCode = lotCode,
            ProductId = product.Id,
            ProductionDate = result.Gs1Data?.ProductionDate ?? result.Gs1Data?.PackagingDate,
            BestBeforeDate = result.Gs1Data?.BestBeforeDate ?? result.Gs1Data?.ExpirationDate ?? result.DraralixBoxQrData?.BestBeforeDate,
        };
    }

    private DocumentLineModel FindOrCreateLine(Product product, out bool isNewLine)
    {
        var line = DocumentModel!.DocumentLines.FirstOrDefault(dl => dl.ProductId == product.Id);
        isNewLine = line == null;
        if (line != null)
        {
            return line;
        }

        // The new line is not added to the document here; AddAllocation adds it only after the
        // dialog confirms, so a cancelled scan leaves no empty line.
        line = new DocumentLineModel(new DocumentLine { DocumentLineAllocations = [] })
        {
            Product = new ProductModel(product),
        };

        // Incoming documents count in the purchase unit, the others in the sales unit, and both
        // fall back to the product's own unit.
        var preferredUomId = IsIncoming ? product.DefaultPurchaseUOMId : product.DefaultSalesUOMId;
        // An incoming scan, for example, takes the product's default purchase unit when the line
        // offers it, otherwise the product's base unit.
        line.SelectedUomOption = line.UomOptions.FirstOrDefault(o => o.Uom.Id == preferredUomId)
            ?? line.UomOptions.FirstOrDefault(o => o.Uom.Id == product.UOMId);
        // With neither option on offer, the unit is taken straight from the product.
        if (line.SelectedUomOption == null)
        {
            line.UOM = product.UOM;
        }

        return line;
    }

    /// <summary>
    /// Incoming goods are confirmed onto a destination pallet; outgoing goods are taken from stock.
    /// Returns null when the dialog is cancelled.
    /// </summary>
    private DocumentLineAllocation? ShowAllocationDialog(DocumentLineModel line, DocumentLineAllocation allocation)
    {
        if (IsIncoming)
        {
            // Both dialogs get the document's current pallets, so goods can be put on a pallet
            // already used in this document.
            var receiptDialog = new DocumentLineAllocationReceiptDialog(false, DocumentModel!.GetEntity(), line.GetEntity(), allocation, [.. HandlingUnits], _barcodeProcessor);
            return receiptDialog.ShowDialog() == true ? receiptDialog.Result : null;
        }

        var selectionDialog = new DocumentLineAllocationSelectionDialog(false, DocumentModel!.GetEntity(), line.GetEntity(), allocation, [.. HandlingUnits], _barcodeProcessor);
        return selectionDialog.ShowDialog() == true ? selectionDialog.Result : null;
    }

    private void AddAllocation(DocumentLineModel line, DocumentLineAllocation allocation, bool isNewLine)
    {
        line.DocumentLineAllocations.Add(new DocumentLineAllocationModel(allocation));
        // The line quantity is recomputed from its allocations after each addition.
        line.RecalculateQuantity();

        // A pallet not yet known is remembered, so later dialogs offer it.
        if (allocation.DestinationHandlingUnit != null && HandlingUnits.All(hu => hu.Id != allocation.DestinationHandlingUnit.Id))
        {
            HandlingUnits.Add(allocation.DestinationHandlingUnit);
        }

        if (isNewLine)
        {
            // The line is numbered after the current last one, so a third line gets 3;
            // SaveCoreAsync renumbers all lines in order anyway.
            line.GetEntity().LineNumber = DocumentModel!.DocumentLines.Count + 1;
            DocumentModel.DocumentLines.Add(line);
        }

        SelectedLine = line;
    }

    #endregion

    #region Lines

    [RelayCommand(CanExecute = nameof(CanAddLine))]
    private void AddLine()
    {
        var dialog = new DocumentLineDetailDialog(false, DocumentModel!, null, [.. HandlingUnits]);
        if (dialog.ShowDialog() != true || dialog.Result == null)
        {
            return;
        }

        // Numbered after the current last line, as scanned lines are.
        dialog.Result.LineNumber = DocumentModel!.DocumentLines.Count + 1;
        var line = new DocumentLineModel(dialog.Result);
        DocumentModel.DocumentLines.Add(line);
        SelectedLine = line;
    }

    private bool CanAddLine() => !IsViewMode;

    [RelayCommand(CanExecute = nameof(CanEditLine))]
    private void EditLine()
    {
        if (SelectedLine == null)
        {
            return;
        }

        // The dialog edits a copy, so cancelling leaves the line as it was.
        var index = DocumentModel!.DocumentLines.IndexOf(SelectedLine);
        // In view mode the dialog opens read-only, and its result is discarded below.
        var dialog = new DocumentLineDetailDialog(IsViewMode, DocumentModel, SelectedLine.GetEntity(), [.. HandlingUnits]);
        // index is -1 when the line was not in the collection as the dialog opened.
        if (dialog.ShowDialog() != true || dialog.Result == null || IsViewMode || index < 0)
        {
            return;
        }

        var line = new DocumentLineModel(dialog.Result);
        // The edited line replaces the old one in place, so the order of lines is kept.
        DocumentModel.DocumentLines[index] = line;
        SelectedLine = line;
    }

    private bool CanEditLine() => SelectedLine != null;

    [RelayCommand(CanExecute = nameof(CanRemoveLine))]
    private void RemoveLine()
    {
        if (SelectedLine == null)
        {
            return;
        }

        var result = _messageDialogService.Show("Tem a certeza que quer apagar esta linha?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (result != MessageDialogResult.Yes)
        {
            return;
        }

        DocumentModel!.DocumentLines.Remove(SelectedLine);
        SelectedLine = null;
    }

    /// <summary>
    /// Lines that come from the origin document stay; only lines read here can be removed.
    /// </summary>
    private bool CanRemoveLine() => SelectedLine != null && !IsViewMode && SelectedLine.OrderedQuantity == 0;

    #endregion

    #region Save, finish, cancel, print

    protected virtual bool Validate()
    {
        // Lines that all have zero quantity count as empty, e.g. origin lines copied with nothing
        // read yet.
        if (DocumentModel!.DocumentLines.Count == 0 || DocumentModel.DocumentLines.All(l => l.Quantity == 0))
        {
            _messageDialogService.Show("Sem linhas", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Stores the document under the given status code and returns true once it is stored and
    /// reloaded. The model's entity is changed in place (status, line list, numbers) before the
    /// call.
    /// </summary>
    private async Task<bool> SaveCoreAsync(string statusCode)
    {
        if (!Validate())
        {
            return false;
        }

        try
        {
            IsBusy = true;

            var document = DocumentModel!.GetEntity();
            // Only the status id is set; the status object is dropped, and the reload below brings
            // the stored one.
            document.DocumentStatusId = _documentStatuses.First(ds => ds.Code == statusCode).Id;
            document.DocumentStatus = null;

            // Lines without quantity are not stored; lines are numbered in their current order.
            document.DocumentLines = [.. DocumentModel.DocumentLines.Where(l => l.Quantity > 0).Select(l => l.GetEntity())];
            var lineNumber = 1;
            foreach (var line in document.DocumentLines)
            {
                line.LineNumber = lineNumber++;
            }

            var id = await _documentService.SaveDocumentAsync(document);
            // A terminal that works offline sends the document to the server at once when
            // connected, as the egg entry does.
            if (_sessionManager.HasOfflineSupport)
            {
                await _documentSynchronizer.TrySyncDocument(id);
            }

            // The reload replaces the model with the stored document, which now has an Id, so a
            // new document can take its lease next.
            await LoadDocumentAsync(id);
            // The first save of a new document is when it first takes a lease; a finished document
            // takes none.
            if (_documentLease == null && !IsClosed)
            {
                await AcquireLeaseAsync();
            }

            return true;
        }
        catch (Exception ex)
        {
            // Only the innermost exception's message is logged and shown.
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
            }

            _logger.LogError(ex, "Erro ao gravar documento");
            _messageDialogService.Show($"Erro ao gravar: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    private async Task Save()
    {
        if (await SaveCoreAsync("open"))
        {
            _toastManager.ShowSuccess("Documento gravado", DocumentTitle);
        }
    }

    private bool CanSave() => !IsViewMode;

    [RelayCommand(CanExecute = nameof(CanSave))]
    private async Task SaveAndFinish()
    {
        var result = _messageDialogService.Show("Concluir o documento?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (result != MessageDialogResult.Yes)
        {
            return;
        }

        // Printing and closing follow only a successful finishing save.
        if (!await SaveCoreAsync("finished"))
        {
            return;
        }

        await PrintCoreAsync();
        // The host is asked to close even when printing failed, because PrintCoreAsync has already
        // shown its error.
        RequestClose?.Invoke();
    }

    [RelayCommand(CanExecute = nameof(CanCancelDocument))]
    private async Task CancelDocument()
    {
        var result = _messageDialogService.Show("Anular o documento?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (result != MessageDialogResult.Yes)
        {
            return;
        }

        try
        {
            // The status is changed by document id alone, so unsaved edits on screen are not
            // stored.
            await _documentService.SetDocumentStatusAsync(DocumentModel!.Id!.Value, "canceled");
            if (_sessionManager.HasOfflineSupport)
            {
                await _documentSynchronizer.TrySyncDocument(DocumentModel.Id.Value);
            }

            RequestClose?.Invoke();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao anular: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    /// <summary>
    /// Only stored documents that are editable here can be cancelled.
    /// </summary>
    private bool CanCancelDocument() => DocumentModel?.Id != null && !IsViewMode;

    [RelayCommand(CanExecute = nameof(CanPrintDocument))]
    private async Task PrintDocument()
    {
        await PrintCoreAsync();
    }

    private bool CanPrintDocument() => DocumentModel?.Id != null;

    private async Task PrintCoreAsync()
    {
        // Print settings are looked up per document type in this terminal's configuration; without
        // valid settings only a warning is shown.
        var printOptions = new TerminalModel(_terminal).GetDocumentPrintOptions(_documentType.Id!.Value);
        if (!printOptions.IsValid())
        {
            _toastManager.ShowWarning("Impressão do documento não configurada neste terminal", DocumentTitle);
            return;
        }

        try
        {
            await _documentPrintingService.PrintDocument(DocumentModel!.Id!.Value, printOptions.Printer!, printOptions.ReportFileId!, printOptions.NumCopies);
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao imprimir: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    [RelayCommand]
    private void Close()
    {
        // Closing only raises RequestClose; the lease is released in DisposeAsync.
        RequestClose?.Invoke();
    }

    #endregion
}
