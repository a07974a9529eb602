/*
 * Drives the packaging conversion screen of a terminal. InitializeAsync resolves the terminal, its
 * building, series and locations, then either loads and leases a saved document or starts a new
 * open one. Origin stock comes in through HandleTextInputAsync or the search command, a
 * destination product is chosen for it, and Apply appends an input and output line pair to
 * DocumentModel and then clears those choices. Output allocations can be put on pallets, which are
 * kept in HandlingUnits for the allocation dialog. SaveCoreAsync writes the whole document under a
 * status code and reloads it, while a timer renews the lease until DisposeAsync stops it and
 * releases the lease.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Managers;
using Bralebex.Client.Processors;
using Bralebex.Client.Services;
using Bralebex.Client.ViewModels;
using Bralebex.Client.Wpf.TerminalDialogs;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Microsoft.Extensions.Logging;

namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// The conversion itself: origin stock (scanned or searched in the terminal's building) is taken
/// in a number of its units and turned, through Apply, into a pair of lines: a transformation
/// input that takes the eggs out of the origin stock, and a transformation output that puts the
/// same eggs, under the same lot, into the destination product, repacked in the chosen packaging
/// or unpacked. Output lines can be packed onto a new pallet. The document is leased while edited.
/// </summary>
public partial class PackagingConversionDetailViewModel : IAsyncDisposable
{
    /// <summary>
    /// The lease is requested for 30 seconds at a time. AcquireLeaseAsync schedules a renewal every
    /// 15 seconds (half of this), and RenewLeaseAsync extends the lease by the same span.
    /// </summary>
    private static readonly TimeSpan LeaseDuration = TimeSpan.FromSeconds(30);

    /// <summary>
    /// Every document status, read once in InitializeAsync. The status codes used by the
    /// new-document defaults and by SaveCoreAsync are resolved to entities here, and First throws
    /// if a code is absent.
    /// </summary>
    private List<DocumentStatus> _documentStatusList = [];
    /// <summary>
    /// Holds 1 while a scanned code is being handled and 0 otherwise. It is an int so that
    /// Interlocked.Exchange can test and set it in one step.
    /// </summary>
    private int _isProcessingBarcode;

    /// <summary>
    /// The product the origin stock is converted into.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsProductPackagingEnabled))]
    [NotifyPropertyChangedFor(nameof(DestinationProductPackagings))]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    public partial Product? DestinationProduct { get; set; }

    /// <summary>
    /// Gives an empty list rather than null when no destination product is chosen, so the packaging
    /// list binding always has a source.
    /// </summary>
    public List<ProductPackaging> DestinationProductPackagings => DestinationProduct?.ProductPackagings ?? [];

    public List<PackagingConversionOperation> PackagingConversionOperations { get; } =
        [PackagingConversionOperation.Repack, PackagingConversionOperation.Unpack];

    /// <summary>
    /// A saved document is edited; an unsaved one is being created.
    /// </summary>
    public bool IsEditMode => DocumentModel?.Id != null;

    /// <summary>
    /// Only a repack into a chosen destination product takes a packaging.
    /// </summary>
    public bool IsProductPackagingEnabled =>
        SelectedPackagingConversionOperation == PackagingConversionOperation.Repack && DestinationProduct != null;

    /// <summary>
    /// Every service is resolved from the service locator here. The document itself is read later,
    /// in InitializeAsync, from the id kept in _documentId.
    /// </summary>
    public PackagingConversionDetailViewModel(Guid? documentId = null)
    {
        _apiClient = ServiceLocator.GetRequiredService<IApiClient>();
        _barcodeProcessor = ServiceLocator.GetRequiredService<BarcodeProcessor>();
        _companyService = ServiceLocator.GetRequiredService<ICompanyService>();
        _documentLeaseStore = ServiceLocator.GetRequiredService<IDocumentLeaseStore>();
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
        _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<DocumentRMDetailViewModel>>();
        _lotService = ServiceLocator.GetRequiredService<ILotService>();
        _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _sequenceCounterService = ServiceLocator.GetRequiredService<ISequenceCounterService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _supplierService = ServiceLocator.GetRequiredService<ISupplierService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();

        // A null id means a new conversion, and InitializeAsync then builds a fresh document
        // instead of loading one.
        _documentId = documentId;

        HandlingUnits = [];
        DocumentStatuses = [];
        DestinationLocations = [];
        Series = [];
        // Placeholder model, so bindings see a non-null DocumentModel until InitializeAsync
        // replaces it.
        DocumentModel = new DocumentModel();
    }

    #region Loading

    protected override async Task InitializeAsync()
    {
        try
        {
            // Set for the whole load and cleared in finally, whether or not loading succeeds.
            IsBusy = true;

            // The barcode processor is made ready before any scan can reach HandleTextInputAsync.
            await _barcodeProcessor.InitializeAsync();

            // Any missing piece here throws: no terminal in the session, an unknown terminal, or a
            // terminal without series or location. The catch below reports the error and closes
            // the screen.
            _terminal = await _terminalService.FindByIdAsync(
                _sessionManager.TerminalId ?? throw new InvalidOperationException("Sessão sem terminal"),
                [nameof(Terminal.Series), nameof(Terminal.Location), nameof(Terminal.FinishedProductLocation)])
                ?? throw new Exception("Terminal não encontrado");

            _terminalSeries = _terminal.Series ?? throw new Exception("Terminal sem série definida");
            var terminalLocation = _terminal.Location ?? throw new Exception("Terminal sem local definido");
            // The building is the parent of the terminal's location. When there is no parent, or
            // the parent can't be found, the terminal's own location stands in, so stock searches
            // and destination locations still have a scope.
            _terminalBuilding = terminalLocation.ParentId.HasValue
                ? await _locationService.FindByIdAsync(terminalLocation.ParentId.Value) ?? terminalLocation
                : terminalLocation;
            // Finished output goes to the terminal's finished-product location, or to its own
            // location when that is not set.
            _productionLocation = _terminal.FinishedProductLocation ?? terminalLocation;

            _company = await _companyService.GetAsync();
            // First throws when the CE document type or the pallet handling unit type is missing,
            // and the catch turns that into the load error.
            _ceDocumentType = (await _documentTypeService.GetAllAsync()).First(dt => dt.Code == DocumentType.CECode);
            _palletHandlingUnitType = (await _handlingUnitTypeService.GetAllAsync()).First(hut => hut.Code == HandlingUnitType.PalletCode);
            _documentStatusList = await ServiceLocator.GetRequiredService<IDocumentStatusService>().GetAllAsync();

            // Destination choices are the locations under the building that can store finished
            // products.
            var destinationLocations = await _locationService.GetAllAsync(filter: new LocationFilter
            {
                ParentId = _terminalBuilding.Id,
                CanStoreFinishedProducts = true,
            });

            // The bound collections are replaced on the UI thread. The production location is
            // appended when the filter did not return it, so the default destination of a new
            // document is in the list.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                DocumentStatuses = [.. _documentStatusList];
                Series = [_terminalSeries];
                DestinationLocations = [.. destinationLocations];
                if (DestinationLocations.All(l => l.Id != _productionLocation.Id))
                {
                    DestinationLocations.Add(_productionLocation);
                }
            });

            // A saved document is loaded before its lease is sought, because AcquireLeaseAsync
            // reads the document id and the IsClosed value that the load sets.
            if (_documentId.HasValue)
            {
                await LoadDocumentAsync(_documentId.Value);
                await AcquireLeaseAsync();
            }
            else
            {
                // A new document starts open, dated now, in the terminal's series, and moves stock
                // from the terminal's location to the production location. It has no id, so it
                // gets no lease until its first save.
                DocumentModel = new DocumentModel(new Document { Date = DateTime.Now, DocumentLines = [] })
                {
                    DocumentType = _ceDocumentType,
                    DocumentStatus = _documentStatusList.First(ds => ds.Code == "open"),
                    Series = _terminalSeries,
                    OriginLocation = terminalLocation,
                    DestinationLocation = _productionLocation,
                };
            }

            // DocumentTitle depends on DocumentModel, which has just been replaced.
            OnPropertyChanged(nameof(DocumentTitle));
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao carregar a conversão de embalagem");
            _messageDialogService.Show($"Erro ao carregar: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
            // A screen that failed to load is closed rather than left half-initialized.
            RequestClose?.Invoke();
        }
        finally
        {
            IsBusy = false;
        }
    }

    private async Task LoadDocumentAsync(Guid documentId)
    {
        // Suppresses OnSelectedPackagingConversionOperationChanged while the model is swapped, so
        // restoring a saved operation doesn't clear the restored destination. It is reset in
        // finally even when loading throws.
        _isRestoringDocument = true;
        try
        {
            var document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentIncludes)
                ?? throw new Exception("Documento não encontrado");

            // The lock set by AcquireLeaseAsync lives on the model. It is carried over to the
            // replacement model so that a reload, such as the one after saving, keeps a locked
            // screen locked.
            var isLocked = DocumentModel?.IsLocked ?? false;
            DocumentModel = new DocumentModel(document) { IsLocked = isLocked };
            // Finished and canceled documents are closed. AcquireLeaseAsync takes no lease for
            // them, and allocation commands are disabled.
            IsClosed = document.DocumentStatus?.Code is "finished" or "canceled";

            // A stored conversion keeps its definition; only its packing can still change.
            _isRestoredDocumentHeader = true;
            OnPropertyChanged(nameof(CanEditConversionDefinition));

            // Only pallets that some allocation names as its destination are fetched, each id
            // once. With none, the service call is skipped.
            var handlingUnitIds = DocumentModel.DocumentLines
                .SelectMany(dl => dl.DocumentLineAllocations)
                .Where(dla => dla.DestinationHandlingUnitId != null)
                .Select(dla => dla.DestinationHandlingUnitId!.Value)
                .Distinct()
                .ToList();
            var handlingUnits = handlingUnitIds.Count == 0 ? [] : await _handlingUnitService.GetByIdsAsync(handlingUnitIds);
            HandlingUnits = [.. handlingUnits];
        }
        finally
        {
            _isRestoringDocument = false;
        }
    }

    #endregion

    #region Lease

    private async Task AcquireLeaseAsync()
    {
        // There is nothing to lease for an unsaved or closed document.
        if (DocumentModel?.Id is not { } documentId || IsClosed)
        {
            return;
        }

        // A lease is requested only when none exists or this terminal already holds it. A lease
        // held by another terminal is left alone, and _documentLease stays null.
        var currentLease = await _documentLeaseStore.FindByDocumentIdAsync(documentId);
        if (currentLease == null || currentLease.TerminalId == _terminal.Id)
        {
            _documentLease = await _documentLeaseStore.AcquireAsync(documentId, _terminal.Id!.Value, LeaseDuration);
        }

        // Without a lease the document opens read-only. When the first lookup found no holder, the
        // holder is read again, since the acquire can return null once another terminal has taken
        // the lease. The holder terminal's name is shown if it is found.
        if (_documentLease == null)
        {
            var holder = currentLease ?? await _documentLeaseStore.FindByDocumentIdAsync(documentId);
            var holderTerminal = holder == null ? null : await _terminalService.FindByIdAsync(holder.TerminalId);
            LeasedBy = holderTerminal?.Name;
            IsLeased = true;
            DocumentModel.IsLocked = true;
            // These computed properties depend on the lock just set, so bindings are told to
            // re-read them.
            OnPropertyChanged(nameof(IsViewMode));
            OnPropertyChanged(nameof(CanSelectOriginStock));
            OnPropertyChanged(nameof(CanEditConversionDefinition));
            return;
        }

        // Renewed at half its life, so one missed renewal still leaves the lease valid.
        _timer = new Timer(_ => _ = RenewLeaseAsync(), null, LeaseDuration / 2, LeaseDuration / 2);
    }

    private async Task RenewLeaseAsync()
    {
        try
        {
            // While disconnected, a tick does nothing, and the next tick tries again.
            if (!_apiClient.IsConnected)
            {
                return;
            }

            if (_documentLease != null)
            {
                // RenewAsync can yield null, and the branch below then tries to take the lease
                // afresh.
                _documentLease = await _documentLeaseStore.RenewAsync(_documentLease, LeaseDuration);
            }

            if (_documentLease == null && DocumentModel?.Id is { } documentId)
            {
                _documentLease = await _documentLeaseStore.AcquireAsync(documentId, _terminal.Id!.Value, LeaseDuration);
            }
        }
        catch (Exception ex)
        {
            // The timer callback discards the task, so failures are caught and logged here instead
            // of going unobserved.
            _logger.LogWarning(ex, "Erro ao renovar a reserva do documento");
        }
    }

    public async ValueTask DisposeAsync()
    {
        // The timer is disposed first, so no new renewal ticks are scheduled once the lease has
        // been released.
        if (_timer != null)
        {
            await _timer.DisposeAsync();
            _timer = null;
        }

        if (_documentLease != null)
        {
            try
            {
                await _documentLeaseStore.ReleaseAsync(_documentLease);
            }
            catch (Exception ex)
            {
                // A failed release is only logged, so disposal still completes.
                _logger.LogWarning(ex, "Erro ao libertar a reserva do documento");
            }

            _documentLease = null!;
        }

        GC.SuppressFinalize(this);
    }

    #endregion

    #region Origin stock

    /// <summary>
    /// A scanned pallet or product picks the origin stock in the terminal's building.
    /// </summary>
    public async Task HandleTextInputAsync(string text)
    {
        // Ignored when origin stock can't be chosen at the moment or the text is blank.
        if (!CanSelectOriginStock || string.IsNullOrWhiteSpace(text))
        {
            return;
        }

        // Exchange sets the flag and returns its old value. A 1 means another scan is still being
        // handled, and this scan is dropped rather than queued.
        if (Interlocked.Exchange(ref _isProcessingBarcode, 1) == 1)
        {
            return;
        }

        try
        {
            // The trimmed code is resolved to a handling unit or a product. A handling unit is
            // checked first, so it narrows the search to that pallet even when a product is also
            // returned.
            var result = await _barcodeProcessor.ProcessOutgoing(text.Trim());
            var filter = new InventoryFilter { BuildingId = _terminalBuilding.Id };
            if (result.HandlingUnitId is { } handlingUnitId)
            {
                filter.HandlingUnitIds = [handlingUnitId];
            }
            else if (result.ProductId is { } productId)
            {
                filter.ProductIds = [productId];
            }
            else
            {
                _toastManager.ShowWarning($"Código não reconhecido: {text}", "Leitura");
                return;
            }

            // Exactly one matching stock level is taken at once, and none gives a warning. Several
            // matches open the search dialog with the same filter, so the operator picks one of
            // them.
            var stockLevels = await _inventoryStockLevelsAsync(filter);
            if (stockLevels.Count == 1)
            {
                SetOriginStockLevel(stockLevels[0]);
                return;
            }

            if (stockLevels.Count == 0)
            {
                _toastManager.ShowWarning("Sem stock disponível", "Leitura");
                return;
            }

            SelectOriginStockFrom(filter);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao processar código de barras");
            _toastManager.ShowError(ex.Message, "Erro");
        }
        finally
        {
            Volatile.Write(ref _isProcessingBarcode, 0);
        }
    }

    /// <summary>
    /// Resolves the inventory service on each call and returns the stock levels that match the
    /// filter.
    /// </summary>
    private static Task<List<StockLevel>> _inventoryStockLevelsAsync(InventoryFilter filter) =>
        ServiceLocator.GetRequiredService<IInventoryService>().GetStockLevelsAsync(filter, false);

    [RelayCommand]
    private void SelectOriginStock()
    {
        if (!CanSelectOriginStock)
        {
            return;
        }

        // The manual search shows packaged and graded eggs anywhere in the building.
        SelectOriginStockFrom(new InventoryFilter
        {
            BuildingId = _terminalBuilding.Id,
            ProductTypeIds = [ProductType.PackagedEggId, ProductType.GradedEggId],
        });
    }

    private void SelectOriginStockFrom(InventoryFilter filter)
    {
        var dialog = new StockLevelSearchDialog(filter);
        // Cancelling the dialog, or closing it without a result, leaves the current origin
        // untouched.
        if (dialog.ShowDialog() == true && dialog.Result != null)
        {
            SetOriginStockLevel(dialog.Result);
        }
    }

    private void SetOriginStockLevel(StockLevel stockLevel)
    {
        // Choosing new origin stock resets the destination, because the destination search depends
        // on the origin's production system.
        OriginStockLevel = stockLevel;
        // The quantity starts at 1 when at least one whole unit is available, else at 0. Available
        // 7.5 floors to 7 and gives 1, while Available 0.4 floors to 0 and gives 0, which keeps
        // Apply disabled until the quantity is raised.
        Quantity = (int)Math.Min(1m, Math.Floor(stockLevel.Available));
        DestinationProduct = null;
        SelectedProductPackaging = null;
    }

    [RelayCommand(CanExecute = nameof(CanDestinationProductSearch))]
    private async Task DestinationProductSearch()
    {
        // The product type and production system below both come from these two choices.
        if (OriginStockLevel == null || SelectedPackagingConversionOperation == null)
        {
            return;
        }

        // A repack goes into packaged eggs and an unpack into graded eggs, both of the origin's
        // production system.
        var productTypeId = SelectedPackagingConversionOperation == PackagingConversionOperation.Repack
            ? ProductType.PackagedEggId
            : ProductType.GradedEggId;
        // The production system of the origin stock's product restricts which destination products
        // are offered.
        var eggProductionSystemId = OriginStockLevel.Product.EggProductionSystemId;

        // When the origin has no production system, null is passed for that part of the filter.
        var dialog = new ProductSearchDialog(new ProductFilter
        {
            ProductTypeIds = [productTypeId],
            EggProductionSystemIds = eggProductionSystemId.HasValue ? [eggProductionSystemId.Value] : null,
        });
        if (dialog.ShowDialog() != true || dialog.Result == null)
        {
            return;
        }

        // The chosen product is read again by id. A repack preselects its first packaging, which
        // is null when the product has none, and an unpack takes no packaging.
        DestinationProduct = await _productService.FindByIdAsync(dialog.Result.Id!.Value, ProductUtil.MinimalIncludes);
        SelectedProductPackaging = SelectedPackagingConversionOperation == PackagingConversionOperation.Repack
            ? DestinationProduct?.ProductPackagings?.FirstOrDefault()
            : null;
    }

    /// <summary>
    /// Searching needs an editable definition, an origin and an operation, matching the early
    /// return in DestinationProductSearch.
    /// </summary>
    private bool CanDestinationProductSearch() =>
        CanEditConversionDefinition && OriginStockLevel != null && SelectedPackagingConversionOperation != null;

    partial void OnSelectedPackagingConversionOperationChanged(PackagingConversionOperation? value)
    {
        // Skipped while LoadDocumentAsync restores a saved operation, so the restored destination
        // survives.
        if (_isRestoringDocument)
        {
            return;
        }

        // The destination depends on the operation, so it is chosen again.
        DestinationProduct = null;
        SelectedProductPackaging = null;
    }

    #endregion

    #region Apply

    /// <summary>
    /// Eggs in one unit of the stock's unit: the product's factor for that unit, or 1 for its own
    /// unit.
    /// </summary>
    private static decimal ToBaseFactor(Product product, Guid? uomId) =>
        uomId == null || uomId == product.UOMId
            ? 1m
            : product.ProductUoms?.FirstOrDefault(pu => pu.UOMId == uomId)?.ToBaseFactor ?? 1m;

    /// <summary>
    /// Appends an input and output pair for the current choices. The input keeps the origin's unit
    /// and Quantity, and the output carries the same eggs, under the same lot, converted by
    /// ToBaseFactor.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanApply))]
    private void Apply()
    {
        // Repeats the CanExecute checks, which the null-forgiving reads below rely on.
        if (!CanApply())
        {
            return;
        }

        var origin = OriginStockLevel!;
        var destination = DestinationProduct!;
        // Worked example: 3 units of a stock unit whose factor is 30 give 90 on the output line.
        // In the product's own unit, or a unit without a factor, the factor is 1 and 3 stays 3.
        var baseQuantity = Quantity * ToBaseFactor(origin.Product, origin.UOM.Id);
        // The pair takes the next two numbers, so with 2 lines already present the input is 3 and
        // the output is 4. SaveCoreAsync renumbers all lines anyway.
        var lineNumber = DocumentModel!.DocumentLines.Count + 1;

        var inputLine = new DocumentLine
        {
            LineNumber = lineNumber,
            DocumentLineType = DocumentLineType.TransformationInput,
            ProductId = origin.Product.Id,
            Product = origin.Product,
            Description = origin.Product.Name,
            UOMId = origin.UOM.Id,
            UOM = origin.UOM,
            ProductPackagingId = origin.ProductPackaging?.Id,
            Quantity = Quantity,
            DocumentLineAllocations =
            [
                new DocumentLineAllocation
                {
                    // The allocation records where the eggs leave from: the location, handling
                    // unit and lot of the chosen stock level.
                    ProductId = origin.Product.Id,
                    Product = origin.Product,
                    ProductPackagingId = origin.ProductPackaging?.Id,
                    ProductPackaging = origin.ProductPackaging,
                    UOMId = origin.UOM.Id,
                    UOM = origin.UOM,
                    Quantity = Quantity,
                    LotId = origin.Lot?.Id,
                    Lot = origin.Lot,
                    OriginLocationId = origin.Location.Id,
                    OriginLocation = origin.Location,
                    OriginHandlingUnitId = origin.HandlingUnit?.Id,
                    OriginHandlingUnit = origin.HandlingUnit,
                },
            ],
        };

        // Only a repack carries a packaging. An unpack's output has none, even if a packaging is
        // still selected.
        var packaging = SelectedPackagingConversionOperation == PackagingConversionOperation.Repack ? SelectedProductPackaging : null;
        var outputLine = new DocumentLine
        {
            LineNumber = lineNumber + 1,
            DocumentLineType = DocumentLineType.TransformationOutput,
            ProductId = destination.Id,
            Product = destination,
            Description = destination.Name,
            UOMId = destination.UOMId,
            UOM = destination.UOM,
            ProductPackagingId = packaging?.Id,
            Quantity = baseQuantity,
            DocumentLineAllocations =
            [
                new DocumentLineAllocation
                {
                    // The destination location is taken from the document header as it stands when
                    // Apply runs.
                    ProductId = destination.Id,
                    Product = destination,
                    ProductPackagingId = packaging?.Id,
                    ProductPackaging = packaging,
                    UOMId = destination.UOMId,
                    UOM = destination.UOM,
                    Quantity = baseQuantity,
                    // The eggs keep their lot through the conversion.
                    LotId = origin.Lot?.Id,
                    Lot = origin.Lot,
                    DestinationLocationId = DocumentModel.DestinationLocationId,
                    DestinationLocation = DocumentModel.DestinationLocation,
                },
            ],
        };

        DocumentModel.DocumentLines.Add(new DocumentLineModel(inputLine));
        var outputLineModel = new DocumentLineModel(outputLine);
        DocumentModel.DocumentLines.Add(outputLineModel);
        // The new output line is selected, which is the line PackLines acts on.
        SelectedLine = outputLineModel;

        // The choices are cleared, so the same stock is not applied again without being picked
        // again.
        OriginStockLevel = null;
        Quantity = 0;
        DestinationProduct = null;
        SelectedProductPackaging = null;
    }

    /// <summary>
    /// Quantity is checked in the stock's own unit against Available of the chosen level, before
    /// any conversion. A repack also needs a packaging, while an unpack does not.
    /// </summary>
    private bool CanApply() =>
        CanEditConversionDefinition
        && OriginStockLevel != null
        && SelectedPackagingConversionOperation != null
        && DestinationProduct != null
        && Quantity > 0
        && Quantity <= OriginStockLevel.Available
        && (SelectedPackagingConversionOperation == PackagingConversionOperation.Unpack || SelectedProductPackaging != null);

    #endregion

    #region Lines and allocations

    [RelayCommand(CanExecute = nameof(CanRemoveLine))]
    private void RemoveLine()
    {
        if (SelectedLine == null)
        {
            return;
        }

        // The line is removed only after an explicit Yes.
        var result = _messageDialogService.Show("Tem a certeza que quer apagar esta linha?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (result != MessageDialogResult.Yes)
        {
            return;
        }

        DocumentModel!.DocumentLines.Remove(SelectedLine);
        SelectedLine = null;
    }

    /// <summary>
    /// Not available in view mode, nor once a saved document has been loaded
    /// (_isRestoredDocumentHeader).
    /// </summary>
    private bool CanRemoveLine() => SelectedLine != null && !IsViewMode && !_isRestoredDocumentHeader;

    /// <summary>
    /// Puts the loose output of the selected line on a new pallet in the destination location.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanPackLines))]
    private async Task PackLines()
    {
        if (SelectedLine == null)
        {
            return;
        }

        try
        {
            IsBusy = true;

            // The pallet is created at the document's destination, or at the production location
            // when the header has none.
            var location = DocumentModel!.DestinationLocation ?? _productionLocation;
            // A new pallet LPN is created in the terminal's series, with today's date and the
            // pallet type. Its handling unit is then read back by the returned id.
            var handlingUnitId = await HandlingUnitUtil.CreateLpnAsync(_terminalSeries, DateTime.Today, location, _palletHandlingUnitType.Id!.Value, _sequenceCounterService, _handlingUnitService);
            var handlingUnit = await _handlingUnitService.FindByIdAsync(handlingUnitId)
                ?? throw new Exception("Palete não encontrada");

            // Only packable allocations that are not yet on a pallet are assigned, and allocations
            // packed earlier keep their pallet.
            foreach (var allocation in SelectedLine.DocumentLineAllocations.Where(a => a.CanBePacked && a.DestinationHandlingUnitId == null))
            {
                allocation.DestinationHandlingUnit = handlingUnit;
            }

            // Added to HandlingUnits so the allocation dialog can offer this pallet.
            HandlingUnits.Add(handlingUnit);
            // Once every packable allocation of the line has a pallet, CanPackLines turns false,
            // so the command state is refreshed here.
            PackLinesCommand.NotifyCanExecuteChanged();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao criar palete: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Only output lines can be packed, and only while some allocation is packable and still has no
    /// destination pallet.
    /// </summary>
    private bool CanPackLines() =>
        !IsViewMode
        && SelectedLine?.GetEntity().DocumentLineType == DocumentLineType.TransformationOutput
        && SelectedLine.DocumentLineAllocations.Any(a => a.CanBePacked && a.DestinationHandlingUnitId == null);

    [RelayCommand(CanExecute = nameof(CanEditDocumentLineAllocation))]
    private void EditDocumentLineAllocation(DocumentLineAllocationModel? allocation)
    {
        // The owning line is the one whose allocations contain this exact allocation model.
        var line = DocumentModel?.DocumentLines.FirstOrDefault(l => allocation != null && l.DocumentLineAllocations.Contains(allocation));
        if (allocation == null || line == null)
        {
            return;
        }

        // Output goes onto a pallet of this document; the quantity follows the applied conversion.
        var dialog = new DocumentLineAllocationReceiptDialog(IsViewMode, DocumentModel!.GetEntity(), line.GetEntity(), allocation.GetEntity(), [.. HandlingUnits], _barcodeProcessor);
        // The dialog is also opened in view mode, with IsViewMode passed to it, but its result is
        // applied only when editing is allowed.
        if (dialog.ShowDialog() != true || dialog.Result == null || IsViewMode)
        {
            return;
        }

        allocation.DestinationHandlingUnit = dialog.Result.DestinationHandlingUnit;
        // A pallet chosen or created in the dialog is added to HandlingUnits once, checked by id.
        if (dialog.Result.DestinationHandlingUnit != null && HandlingUnits.All(hu => hu.Id != dialog.Result.DestinationHandlingUnit.Id))
        {
            HandlingUnits.Add(dialog.Result.DestinationHandlingUnit);
        }
    }

    /// <summary>
    /// Enabled on any document that is not closed, including in view mode, where the dialog opens
    /// but its result is not kept.
    /// </summary>
    private bool CanEditDocumentLineAllocation(DocumentLineAllocationModel? allocation) => allocation != null && !IsClosed;

    /// <summary>
    /// Removes a taken component from an input line; a line left with nothing is removed too.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanDeleteComponentAllocation))]
    private void DeleteComponentAllocation(DocumentLineAllocationModel? allocation)
    {
        // The owning line is found the same way as in EditDocumentLineAllocation.
        var line = DocumentModel?.DocumentLines.FirstOrDefault(l => allocation != null && l.DocumentLineAllocations.Contains(allocation));
        if (allocation == null || line == null)
        {
            return;
        }

        line.DocumentLineAllocations.Remove(allocation);
        // The line's quantity is recomputed from the allocations that remain.
        line.RecalculateQuantity();
        // A line with no allocations left is dropped from the document.
        if (line.DocumentLineAllocations.Count == 0)
        {
            DocumentModel!.DocumentLines.Remove(line);
        }
    }

    /// <summary>
    /// Like line removal, this is not allowed on a loaded saved document, in view mode or on a
    /// closed document.
    /// </summary>
    private bool CanDeleteComponentAllocation(DocumentLineAllocationModel? allocation) =>
        allocation != null && !IsClosed && !IsViewMode && !_isRestoredDocumentHeader;

    #endregion

    #region Save, finish, cancel, print

    private async Task<bool> SaveCoreAsync(string statusCode)
    {
        if (DocumentModel == null)
        {
            return false;
        }

        // A document with no output line is refused before anything is sent.
        if (!DocumentModel.DocumentLines.Any(l => l.GetEntity().DocumentLineType == DocumentLineType.TransformationOutput))
        {
            _messageDialogService.Show("Sem conversões aplicadas", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
            return false;
        }

        try
        {
            IsBusy = true;

            var document = DocumentModel.GetEntity();
            // The status is set by id from the given code, and the status object is cleared.
            document.DocumentStatusId = _documentStatusList.First(ds => ds.Code == statusCode).Id;
            document.DocumentStatus = null;
            document.DocumentLines = [.. DocumentModel.DocumentLines.Select(l => l.GetEntity())];
            var lineNumber = 1;
            foreach (var line in document.DocumentLines)
            {
                line.LineNumber = lineNumber++;
            }

            // The document is reloaded by the returned id. This gives a first save its id and
            // refreshes IsClosed.
            var id = await _documentService.SaveDocumentAsync(document);
            await LoadDocumentAsync(id);
            // A first save is leased here, because initialization leases only documents opened by
            // id. A document saved as finished is closed and gets no lease.
            if (_documentLease == null && !IsClosed)
            {
                await AcquireLeaseAsync();
            }

            return true;
        }
        catch (Exception ex)
        {
            // The innermost exception is logged and shown, as its message is the most specific.
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
            }

            _logger.LogError(ex, "Erro ao gravar a conversão de embalagem");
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
        // Saving keeps the document open and the screen in place.
        if (await SaveCoreAsync("open"))
        {
            _toastManager.ShowSuccess("Documento gravado", DocumentTitle, "WindowArea");
        }
    }

    /// <summary>
    /// Saving and finishing both need a model and an editable screen.
    /// </summary>
    private bool CanSave() => DocumentModel != null && !IsViewMode;

    [RelayCommand(CanExecute = nameof(CanSave))]
    private async Task SaveAndFinish()
    {
        var result = _messageDialogService.Show("Concluir a conversão?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (result != MessageDialogResult.Yes)
        {
            return;
        }

        // The screen closes only when the save succeeded. On failure it stays open with the error
        // shown.
        if (await SaveCoreAsync("finished"))
        {
            RequestClose?.Invoke();
        }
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
            // Only the document id and the status code are sent, so line changes not yet saved are
            // not part of this call.
            await _documentService.SetDocumentStatusAsync(DocumentModel!.Id!.Value, "canceled");
            RequestClose?.Invoke();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao anular: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    /// <summary>
    /// Cancelling also depends on IsCancelDocumentButtonVisible and is unavailable in view mode.
    /// </summary>
    private bool CanCancelDocument() => DocumentModel != null && IsCancelDocumentButtonVisible && !IsViewMode;

    [RelayCommand(CanExecute = nameof(CanPrint))]
    private async Task PrintDocument()
    {
        // Print options are looked up on the terminal for the CE document type. Without valid
        // options, only a warning is shown.
        var printOptions = new TerminalModel(_terminal).GetDocumentPrintOptions(_ceDocumentType.Id!.Value);
        if (!printOptions.IsValid())
        {
            _toastManager.ShowWarning("Impressão do documento não configurada neste terminal", DocumentTitle, "WindowArea");
            return;
        }

        try
        {
            // The null-forgiving reads rely on IsValid having passed.
            await _documentPrintingService.PrintDocument(DocumentModel!.Id!.Value, printOptions.Printer!, printOptions.ReportFileId!, printOptions.NumCopies);
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao imprimir: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    [RelayCommand(CanExecute = nameof(CanPrint))]
    private async Task PrintAllLabels()
    {
        // Both the label printer and the label report must be set on the terminal.
        if (string.IsNullOrWhiteSpace(_terminal.PalletLabelPrinter) || string.IsNullOrWhiteSpace(_terminal.PalletLabelReport))
        {
            _toastManager.ShowWarning("Impressão de etiquetas não configurada neste terminal", DocumentTitle, "WindowArea");
            return;
        }

        try
        {
            // At least one copy is printed, so a configured count of 0 prints 1.
            await _documentPrintingService.PrintPalletLabels(DocumentModel!.Id!.Value, _terminal.PalletLabelPrinter, _terminal.PalletLabelReport, Math.Max(_terminal.PalletLabelNumCopies, 1));
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao imprimir: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    /// <summary>
    /// Printing needs a saved document, because both print calls take its id.
    /// </summary>
    private bool CanPrint() => DocumentModel?.Id != null;

    [RelayCommand]
    private void Close()
    {
        // Closing only raises RequestClose, and nothing is saved here.
        RequestClose?.Invoke();
    }

    #endregion
}
