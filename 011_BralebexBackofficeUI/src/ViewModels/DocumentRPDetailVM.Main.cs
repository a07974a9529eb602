/*
 * Holds the shared state and setup of the production reconciliation window: the services, the
 * reference data loaded at start, the state of the chosen day and grader, and the day totals the
 * window binds to. InitializeAsync loads the reference data in a fixed order. Given a document id,
 * it restores that document's day and grader without starting a selection load, then loads the
 * reconciliation itself while holding the selection gate. A site's reconciliation is built from
 * each batch's LP document, read from a per-batch cache that EnsureProductionDocumentsLoadedAsync
 * fills, so that step has to come before the build and find methods. Component and result view
 * models are kept in dictionaries next to the data their save needs.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.Logging;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// The production reconciliation (RP) of one finished production run, chosen by day and egg
/// grader: the services, the loaded state, the day totals the window shows and the steps that
/// build the per-site reconciliation from the run's production (LP) documents.
/// </summary>
public partial class DocumentRPDetailVM
{
    private readonly IDocumentService _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
    private readonly IDocumentTypeService _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
    private readonly IDocumentStatusService _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
    private readonly IDocumentTypeDocumentStatusMappingService _statusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
    private readonly ILocationService _locationService = ServiceLocator.GetRequiredService<ILocationService>();
    private readonly ILotTypeService _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
    private readonly IEggSizeService _eggSizeService = ServiceLocator.GetRequiredService<IEggSizeService>();
    private readonly IUOMService _uomService = ServiceLocator.GetRequiredService<IUOMService>();
    private readonly IProductService _productService = ServiceLocator.GetRequiredService<IProductService>();
    private readonly IEggGraderService _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();
    private readonly IProductionRunService _productionRunService = ServiceLocator.GetRequiredService<IProductionRunService>();
    private readonly IInventoryService _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
    private readonly ITradeLotService _tradeLotService = ServiceLocator.GetRequiredService<ITradeLotService>();
    private readonly IBackofficeConfigurationService _backofficeConfigurationService = ServiceLocator.GetRequiredService<IBackofficeConfigurationService>();
    private readonly IUIThreadHelper _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
    private readonly IMessageDialogService _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
    private readonly IToastManager _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
    private readonly ILogger<DocumentRPDetailVM> _logger = ServiceLocator.GetRequiredService<ILogger<DocumentRPDetailVM>>();

    /// <summary>
    /// PrepareNewDocumentAsync throws while the RP type or the draft status is still null.
    /// </summary>
    private DocumentType? _reconciliationDocumentType;
    private DocumentStatus? _draftDocumentStatus;
    private DocumentStatus? _finishedDocumentStatus;
    private Location? _breakageLossLocation;
    private Location? _productionLocation;
    private LotType? _industryEggLotType;
    /// <summary>
    /// These lists start empty rather than null, so the lookups over them need no null checks.
    /// </summary>
    private List<EggSize> _eggSizes = [];
    private List<UOM> _uoms = [];
    private List<Product> _rawEggProducts = [];
    private List<Product> _rawEggProductsWithDefect = [];

    /// <summary>
    /// A gate of one: only one reconciliation load holds it at a time, and InitializeAsync takes it
    /// around its own load.
    /// </summary>
    private readonly SemaphoreSlim _selectionLoadGate = new(1, 1);
    private int _selectionLoadVersion;
    private bool _suppressSelectionLoad;
    private bool _isLoading;

    /// <summary>
    /// Keyed by view model instance: each component or result on screen maps to the product, unit,
    /// lot, location and source allocations its save uses.
    /// </summary>
    private readonly Dictionary<ProductionResultVM, ResultPersistenceInfo> _resultPersistence = [];
    private readonly Dictionary<ProductionComponentVM, ComponentPersistenceInfo> _componentPersistence = [];
    /// <summary>
    /// Caches keyed by production batch id, so each batch's LP document, batch and trade lot are
    /// looked up once.
    /// </summary>
    private readonly Dictionary<Guid, Document> _productionDocumentsByBatch = [];
    private readonly Dictionary<Guid, ProductionBatch> _productionBatchesById = [];
    private readonly Dictionary<Guid, TradeLot> _productionTradeLotsByBatchId = [];
    /// <summary>
    /// Each batch's UpdatedAt as it was when its LP document was first loaded.
    /// </summary>
    private readonly Dictionary<Guid, DateTime> _loadedProductionDocumentUpdatedAtByBatch = [];
    /// <summary>
    /// Batches with no end time or still awaiting confirmation. While any is here, the document
    /// cannot be finalized.
    /// </summary>
    private readonly HashSet<Guid> _openProductionBatchIds = [];

    /// <summary>
    /// What a production (LP) document is loaded with: the document graph plus the BOM and
    /// packaging of its lines (egg equivalents) and the trade lot of its lots.
    /// </summary>
    private static readonly string[] ProductionDocumentIncludes =
    [
        .. DocumentUtil.DocumentIncludes,
        $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.BOM)}",
        $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.ProductPackaging)}",
        $"{nameof(Document.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.OutputLot)}",
        $"{nameof(Document.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.Lot)}.{nameof(Lot.TradeLot)}"
    ];

    public Window? Window { get; set; }

    public event Action? RequestClose;

    /// <summary>
    /// Setting the document recalculates the root totals through OnDocumentChanged.
    /// </summary>
    [ObservableProperty]
    private Document? document;

    [ObservableProperty]
    private ProductionResultVM? selectedResult;

    /// <summary>
    /// Each change re-evaluates whether the save-draft command can run.
    /// </summary>
    [ObservableProperty]
    private bool hasUnsavedChanges;

    [ObservableProperty]
    private string lastActionMessage = string.Empty;

    public ObservableCollection<EggGrader> EggGraders { get; } = [];

    public ObservableCollection<SupplyReconciliationVM> Supplies { get; } = [];

    public bool IsEditable => !IsFinalized;

    /// <summary>
    /// Counts the sites whose own CanFinalize holds; SuppliesRequiringAttention is the rest, so the
    /// two always add up to Supplies.Count.
    /// </summary>
    public int ReconciledSupplyCount => Supplies.Count(x => x.CanFinalize);

    /// <summary>
    /// N0 formats with group separators and no decimals, for example "3 de 5 estabelecimentos
    /// conciliados".
    /// </summary>
    public string ReconciledSupplySummary => $"{ReconciledSupplyCount:N0} de {Supplies.Count:N0} estabelecimentos conciliados";

    public int SuppliesRequiringAttention => Supplies.Count(x => !x.CanFinalize);

    /// <summary>
    /// Absolute values keep one site's surplus from hiding another's shortage: site differences of
    /// +20 and -20 give 40 here, while DayCountBalanceDifference gives 0.
    /// </summary>
    public decimal DayAbsoluteCountVariance => Supplies.Sum(x => Math.Abs(x.CountBalanceDifference));

    public decimal DayTotalComponentQuantity => Supplies.Sum(x => x.TotalComponentQuantity);

    public decimal DayTotalAllocatedOutputQuantity => Supplies.Sum(x => x.TotalAllocatedOutputQuantity);

    /// <summary>
    /// Eggs that went in as components minus eggs allocated to outputs; a positive value means more
    /// went in than was allocated.
    /// </summary>
    public decimal DayCountBalanceDifference => DayTotalComponentQuantity - DayTotalAllocatedOutputQuantity;

    public decimal DayTotalResultQuantity => Supplies.Sum(x => x.TotalResultQuantity);

    /// <summary>
    /// The grader's result count minus the allocated outputs, for the whole day.
    /// </summary>
    public decimal DayGraderCountDifference => DayTotalResultQuantity - DayTotalAllocatedOutputQuantity;

    public int DayCategoryIssueCount => Supplies.Count(x => !x.IsCategoryFlowReconciled);

    /// <summary>
    /// These colour properties only tell zero apart from any other value.
    /// </summary>
    public string DayCountBalanceForeground => DayCountBalanceDifference == 0 ? "#187A3A" : "#B42318";

    public string DayGraderCountForeground => DayGraderCountDifference == 0 ? "#187A3A" : "#B42318";

    public string DayCategoryReconciliationText => DayCategoryIssueCount == 0 ? "Conciliadas" : "Por conciliar";

    public string DayCategoryReconciliationForeground => DayCategoryIssueCount == 0 ? "#187A3A" : "#B42318";

    public bool HasOpenProductionBatches => _openProductionBatchIds.Count > 0;

    public int OpenProductionBatchCount => _openProductionBatchIds.Count;

    /// <summary>
    /// The document can be finalized once there is something to reconcile and no batch of the run
    /// is still open; blocked sites are reported by the finalize command itself.
    /// </summary>
    public bool CanFinalizeDocument => Document != null && Supplies.Count > 0 && !HasOpenProductionBatches;

    /// <summary>
    /// The checks run in order: finalized wins, then no document, then open batches. "Conciliado"
    /// needs at least one site and none needing attention. So two sites with one needing attention
    /// give "Por conciliar", and no sites at all also give "Por conciliar".
    /// </summary>
    public string DayStatusText =>
        IsFinalized
            ? "Finalizado"
            : Document == null
                ? "Sem produção"
                : HasOpenProductionBatches
                    ? "Lotes de produção em aberto"
                    : SuppliesRequiringAttention == 0 && Supplies.Count > 0
                        ? "Conciliado"
                        : "Por conciliar";

    public string DayVarianceText => $"Diferença de contagem: {DayAbsoluteCountVariance:N0} ovos";

    /// <summary>
    /// The same rule as the status text. With no sites and not finalized it is false, so the day
    /// shows the not-reconciled colours.
    /// </summary>
    private bool IsDayReconciled => IsFinalized || (Supplies.Count > 0 && SuppliesRequiringAttention == 0 && !HasOpenProductionBatches);

    public string DayStatusBackground => IsDayReconciled ? "#EAF7EE" : "#FFF4DF";

    public string DayStatusForeground => IsDayReconciled ? "#187A3A" : "#A85D00";

    public string DayStatusBorder => IsDayReconciled ? "#A7D7B5" : "#E8C58F";

    /// <summary>
    /// With a document id, the window opens on that RP document's day and grader; without one it
    /// waits for a grader to be chosen.
    /// </summary>
    public DocumentRPDetailVM(Guid? documentId = null)
    {
        // Not awaited: every failure of the start-up is caught inside InitializeAsync and shown
        // there, not thrown to the caller.
        _ = InitializeAsync(documentId);
    }

    private async Task InitializeAsync(Guid? documentId)
    {
        try
        {
            // Graders are loaded before the lookup below matches the requested document's grader
            // by id.
            await RefreshPersistenceMetadataAsync();
            await RefreshEggSizesAsync();
            await RefreshUomsAsync();
            await RefreshReconciliationProductsAsync();
            await RefreshEggGradersAsync();

            // Without an id, start-up ends once the reference data is loaded.
            if (documentId is not Guid id)
            {
                return;
            }

            // A missing document throws, and the catch below shows it as a load error.
            var requested = await _documentService.FindByIdAsync(id, DocumentUtil.DocumentRPIncludes)
                ?? throw new InvalidOperationException("Documento RP não encontrado.");

            // The day and grader are set without starting a selection load; the load below opens
            // the requested document itself.
            RestoreSelection(() =>
            {
                // .Date drops the time, so the day picked matches the document's calendar day.
                SelectedDate = requested.Date.Date;
                // Null when the document's grader is not among the loaded graders.
                SelectedEggGrader = EggGraders.FirstOrDefault(x => x.Id == requested.EggGraderId);
            });

            // The gate keeps this load from overlapping a load started by the selection. The
            // finally releases it even when the load throws.
            await _selectionLoadGate.WaitAsync();
            try
            {
                await LoadReconciliationAsync(id);
            }
            finally
            {
                _selectionLoadGate.Release();
            }
        }
        catch (Exception e)
        {
            // Any failure in the steps above, including a missing document, ends here with an
            // error message.
            ShowOperationError(e, "carregar a reconciliação");
        }
    }

    partial void OnHasUnsavedChangesChanged(bool value) => SaveDraftCommand.NotifyCanExecuteChanged();

    partial void OnDocumentChanged(Document? value)
    {
        NotifyRootCalculations();
    }

    /// <summary>
    /// A new draft in the default RP series, tied to the production run.
    /// </summary>
    private async Task PrepareNewDocumentAsync(ProductionRun productionRun)
    {
        // The checks run before anything is created, so a missing type, status or series leaves
        // Document unchanged.
        var documentType = _reconciliationDocumentType
            ?? throw new InvalidOperationException("Tipo de documento RP não carregado.");
        var draftStatus = _draftDocumentStatus
            ?? throw new InvalidOperationException("Estado de documento rascunho não carregado.");
        var series = await _backofficeConfigurationService.GetDefaultSeriesAsync(documentType.Id!.Value)
            ?? throw new InvalidOperationException("Não existe série predefinida para o tipo de documento RP.");

        // The day comes from the selected date and the grader from the current selection; the
        // collections start empty for the build steps to fill.
        Document = new Document
        {
            DocumentTypeId = documentType.Id,
            DocumentType = documentType,
            SeriesId = series.Id,
            Series = series,
            DocumentStatusId = draftStatus.Id,
            DocumentStatus = draftStatus,
            Date = SelectedDate.Date,
            EggGraderId = SelectedEggGrader?.Id,
            EggGrader = SelectedEggGrader,
            ProductionRunId = productionRun.Id,
            DocumentLines = [],
            DocumentLineAllocations = [],
            DocumentEggGradingResults = [],
            DocumentProductionBatches = []
        };
    }

    /// <summary>
    /// Collections the service left unloaded are read as empty.
    /// </summary>
    private static void NormalizeLoadedDocument(Document document)
    {
        // ??= only replaces null, so collections that were loaded keep their items.
        document.DocumentLines ??= [];
        document.DocumentLineAllocations ??= [];
        document.DocumentEggGradingResults ??= [];
        document.DocumentProductionBatches ??= [];
    }

    /// <summary>
    /// Loads the production (LP) document of each batch once, with its last update time as the
    /// baseline the save checks, and notes the batches whose production is still open.
    /// </summary>
    private async Task EnsureProductionDocumentsLoadedAsync(IEnumerable<ProductionBatch> batches)
    {
        foreach (var batch in batches)
        {
            // Batches without an id are skipped before the open check, so they are never counted
            // as open.
            if (batch.Id is not Guid batchId)
            {
                continue;
            }

            // The open check comes before the cache check, so a batch already cached is still
            // noted as open on a later call.
            if (batch.EndDateTime == null || batch.IsAwaitingConfirmation)
            {
                _openProductionBatchIds.Add(batchId);
            }

            // A cached batch is not reloaded, so its UpdatedAt baseline stays the value from its
            // first load.
            if (_productionDocumentsByBatch.ContainsKey(batchId))
            {
                continue;
            }

            var productionDocument = await _documentService.FindByProductionBatchIdAsync(batchId, ProductionDocumentIncludes);

            // A batch with no LP document is not cached, so each later call asks the service
            // again.
            if (productionDocument == null)
            {
                continue;
            }

            NormalizeLoadedDocument(productionDocument);
            _productionDocumentsByBatch[batchId] = productionDocument;
            _loadedProductionDocumentUpdatedAtByBatch[batchId] = productionDocument.UpdatedAt;
        }
    }

    /// <summary>
    /// The egg input allocations of a batch in its production document.
    /// </summary>
    private IReadOnlyList<DocumentLineAllocation> FindSourceInputAllocations(Guid batchId)
    {
        // Plain components and egg input components are merged and ordered by id, so their order
        // is the same on every call.
        return FindSourceResultAllocations(batchId, DocumentLineType.Component)
            .Concat(FindSourceResultAllocations(batchId, DocumentLineType.EggInputComponent))
            .OrderBy(x => x.Id)
            .ToList();
    }

    private IReadOnlyList<DocumentLineAllocation> FindSourceInputAllocationsForEggSize(Guid batchId, Guid eggSizeId)
    {
        return FindSourceInputAllocations(batchId)
            .Where(x => x.EggSizeId == eggSizeId)
            .ToList();
    }

    /// <summary>
    /// Groups the batches by the producer site, producer code and production system their eggs
    /// came from; each group becomes one site of the reconciliation.
    /// </summary>
    private List<ProductionProvenanceGroup> BuildProductionProvenanceGroups(
        ProductionRun productionRun,
        IReadOnlyList<ProductionBatch> productionBatches)
    {
        // A run with no supplies is read as an empty list.
        var runSupplies = productionRun.ProductionRunSupplies ?? [];

        // Each batch first goes through ValidateBatchEggProvenance. The producer code is compared
        // in upper case, so "ab12" and "AB12" fall in one group, which keeps the spelling of its
        // first batch. Supplies and locations are deduplicated by id.
        return productionBatches
            .Select(batch => ValidateBatchEggProvenance(batch, runSupplies))
            .GroupBy(x => (x.EggProducerSiteId, EggProducerCode: x.EggProducerCode.ToUpperInvariant(), x.EggProductionSystemId))
            .Select(group => new ProductionProvenanceGroup(
                group.Key.EggProducerSiteId,
                group.First().EggProducerCode,
                group.Key.EggProductionSystemId,
                group.Select(x => x.Batch).ToList(),
                group.SelectMany(x => x.ProductionRunSupplies).DistinctBy(x => x.Id).ToList(),
                group.SelectMany(x => x.Locations).DistinctBy(x => x.Id).ToList()))
            .ToList();
    }

    /// <summary>
    /// One site of the reconciliation: its batches with their input components, the grader's
    /// size, dirty, cracked and liquid results and the finished products the batches produced.
    /// </summary>
    private async Task<SupplyReconciliationVM> CreateSupplyFromCurrentStructureAsync(
        ProductionRun productionRun,
        ProductionProvenanceGroup provenance)
    {
        // May be null; the code and name then fall back to the group's producer code, and MobaId
        // to 0.
        var runSupply = provenance.ProductionRunSupplies.FirstOrDefault();
        // A group produced by GroupBy always has at least one batch, so First does not throw on
        // those groups.
        var firstBatch = provenance.ProductionBatches.First();
        var startDateTime = provenance.ProductionBatches.Min(x => x.StartDateTime);
        // Max over nullable end times skips nulls and is null only when every batch is still open.
        // The site then ends at the run's end, or else at its own start.
        var endDateTime = provenance.ProductionBatches.Max(x => x.EndDateTime)
            ?? productionRun.EndDateTime
            ?? startDateTime;

        // The site gets a new id on every build, so it is not the same id across reloads.
        var supply = new SupplyReconciliationVM(
            Guid.NewGuid(),
            provenance.EggProducerSiteId,
            runSupply?.Id,
            runSupply?.EggProducerSite?.Code ?? runSupply?.Supplier?.Code ?? provenance.EggProducerCode,
            runSupply?.Supplier?.Name ?? provenance.EggProducerCode,
            provenance.EggProducerCode,
            firstBatch.EggProductionSystem?.Name ?? string.Empty,
            string.Join(", ", provenance.Pavilions.Select(x => x.Name)),
            runSupply?.MobaId ?? 0,
            startDateTime,
            endDateTime,
            SupplyChanged);

        foreach (var productionBatch in provenance.ProductionBatches)
        {
            var batchId = productionBatch.Id!.Value;
            var batch = AddBatch(
                supply,
                batchId,
                productionBatch.BatchCode,
                productionBatch.TradeLotCode,
                productionBatch.LayDate ?? productionBatch.ProductionDate,
                productionBatch.StartDateTime);

            // Inputs come from the batch's LP document, so the cache must hold that document by
            // now.
            AddInputComponentsFromProductionDocument(supply, batch);
        }

        // Manual components from the RP document are added after every batch's production inputs.
        await AddManualComponentsFromDocumentAsync(supply);

        AddConfiguredSizeResultsFromProductionDocuments(supply, provenance.ProductionBatches);

        // Dirty and cracked results are added only when the group has a production system; each
        // uses the first matching defect product, and none is added when no product matches.
        if (provenance.EggProductionSystemId is Guid eggProductionSystemId)
        {
            var dirtyProduct = _rawEggProductsWithDefect.FirstOrDefault(x => IsDirtyEggProductOfSystem(x, eggProductionSystemId));
            if (dirtyProduct != null)
            {
                AddDefectResultFromProduction(supply, dirtyProduct, EggDefect.DirtyId, "DIRTY", dirtyProduct.Name, ProductionResultKind.Dirty);
            }

            var crackedProduct = _rawEggProductsWithDefect.FirstOrDefault(x => IsCrackedEggProductOfSystem(x, eggProductionSystemId));
            if (crackedProduct != null)
            {
                AddDefectResultFromProduction(supply, crackedProduct, EggDefect.CrackedId, "CRACKED", crackedProduct.Name, ProductionResultKind.Cracked);
            }
        }

        // Receives null when no batch of the site registered breakage.
        AddLiquidPresentationResult(supply, FindBreakageProduct(supply));
        AddFinishedProductOutputsFromProductionDocuments(supply);

        // Totals are recomputed once, after every component and result has been added.
        supply.RefreshCalculations();
        return supply;
    }

    /// <summary>
    /// One component for each egg input the batch's production document registered, with the
    /// adjustment a saved RP already made to it.
    /// </summary>
    private void AddInputComponentsFromProductionDocument(SupplyReconciliationVM supply, ProductionBatchReconciliationVM batch)
    {
        foreach (var allocation in FindSourceInputAllocations(batch.Id))
        {
            var product = RequirePersistedProduct(allocation.Product, $"componente do lote {batch.BatchCode}");
            var uom = RequirePersistedUom(allocation.UOM, $"componente do lote {batch.BatchCode}");
            // An input with no origin location throws with the batch code, which stops the build
            // of the whole site.
            var location = allocation.OriginLocation
                ?? throw new InvalidOperationException($"Componente do lote {batch.BatchCode} sem localização de origem.");
            var registeredQuantity = GetAllocationBaseUnitQuantity(allocation, $"componente do lote {batch.BatchCode}");
            // The adjustment a saved RP made is looked up for this one allocation; zero when there
            // is none.
            var adjustment = GetExistingInputAdjustmentQuantity(batch.Id, [allocation]) ?? 0m;

            // Reuses the allocation's id when it has one. The kind is pallet stock when the input
            // came from a handling unit and direct feed otherwise. The label falls back from lot
            // code to handling unit identifier, then to location name, then to empty.
            var component = new ProductionComponentVM(
                allocation.Id ?? Guid.NewGuid(),
                BuildStockSourceKey(product, allocation.ProductPackaging, location, allocation.OriginHandlingUnit, allocation.Lot, uom),
                allocation.OriginHandlingUnit != null ? ProductionComponentKind.PalletStock : ProductionComponentKind.DirectFeed,
                product.Name,
                allocation.Lot?.Code ?? allocation.OriginHandlingUnit?.HandlingUnitIdentifier ?? location.Name ?? string.Empty,
                registeredQuantity,
                adjustment,
                0m,
                false,
                supply.RefreshCalculations);

            batch.Components.Add(component);
            // Keeps what the save needs for this component, including the single source allocation
            // it stands for.
            _componentPersistence[component] = new ComponentPersistenceInfo(
                supply.ProductionRunSupplyId,
                product,
                allocation.ProductPackaging,
                uom,
                allocation.Lot,
                location,
                allocation.OriginHandlingUnit,
                batch.Id,
                [allocation]);
        }
    }

    /// <summary>
    /// The product the site's batches registered as breakage in production, if any.
    /// </summary>
    private Product? FindBreakageProduct(SupplyReconciliationVM supply)
    {
        // The first product with an id among the breakage allocations, in batch order; null when
        // there is none.
        return supply.ProductionBatches
            .SelectMany(batch => FindSourceResultAllocations(batch.Id, DocumentLineType.Breakage))
            .Select(x => x.Product)
            .FirstOrDefault(x => x?.Id != null);
    }
}
