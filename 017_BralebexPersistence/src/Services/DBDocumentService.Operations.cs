/*
 * Reads, fulfilment figures and writes for documents. SaveDocumentAsync reduces navigation objects
 * to foreign keys, fills the header copies and checks a production reconciliation. It then writes
 * the header and reconciles the lines, allocations, production batches and grader results through
 * SyncChildrenAsync, recording any status change, all in one transaction unless the caller holds
 * one. Line and allocation quantities are also stored in the product's main unit, using fraction
 * ratios from ToMainRatio. The fulfilment methods sum what other documents' lines took from order
 * lines, following OriginDocumentLineId.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Services;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace Bralebex.Persistence.Services;

/// <summary>
/// Documents: a document is saved with its lines and their allocations (and, for a production
/// reconciliation, its batches and grader results) in one transaction. Stock is read from the
/// allocations, so saving a document is what moves stock.
/// </summary>
public partial class DBDocumentService
{
    /// <summary>
    /// The document's own repository plus one repository for each kind of child row a document
    /// owns. SyncChildrenAsync is called with the child repositories to reconcile the stored rows
    /// against the given lists.
    /// </summary>
    private readonly IDocumentRepository _documentRepository;
    private readonly IDocumentLineRepository _documentLineRepository;
    private readonly IDocumentLineAllocationRepository _documentLineAllocationRepository;
    private readonly IDocumentProductionBatchRepository _documentProductionBatchRepository;
    private readonly IDocumentEggGradingResultRepository _documentEggGradingResultRepository;
    private readonly IDocumentStatusRepository _documentStatusRepository;
    /// <summary>
    /// Receives one row per status change, written by RecordStatusChangeAsync.
    /// </summary>
    private readonly IDocumentStatusChangeRepository _documentStatusChangeRepository;
    /// <summary>
    /// Read during the reconciliation check to confirm that each covered batch exists and belongs
    /// to the document's production run.
    /// </summary>
    private readonly IProductionBatchRepository _productionBatchRepository;
    /// <summary>
    /// Supplies the unit names and abbreviations that are copied onto lines and allocations.
    /// </summary>
    private readonly IUOMRepository _uomRepository;
    private readonly IInventoryService _inventoryService;
    private readonly ILotService _lotService;
    /// <summary>
    /// Loads products together with their ProductUoms, which ToMainRatio needs to find unit
    /// factors.
    /// </summary>
    private readonly IProductService _productService;
    /// <summary>
    /// Builds the MS documents that MoveHandlingUnitsAsync then saves one by one.
    /// </summary>
    private readonly StockMovementHelperService _stockMovementHelperService;

    public DBDocumentService(
        AppDbContext dbContext,
        IDocumentRepository documentRepository,
        IDocumentLineRepository documentLineRepository,
        IDocumentLineAllocationRepository documentLineAllocationRepository,
        IDocumentProductionBatchRepository documentProductionBatchRepository,
        IDocumentEggGradingResultRepository documentEggGradingResultRepository,
        IDocumentStatusRepository documentStatusRepository,
        IDocumentStatusChangeRepository documentStatusChangeRepository,
        IProductionBatchRepository productionBatchRepository,
        IUOMRepository uomRepository,
        IInventoryService inventoryService,
        ILotService lotService,
        IProductService productService,
        StockMovementHelperService stockMovementHelperService,
        IEntityEventStore entityEventStore)
        : base(dbContext, documentRepository, entityEventStore)
    {
        _documentRepository = documentRepository;
        _documentLineRepository = documentLineRepository;
        _documentLineAllocationRepository = documentLineAllocationRepository;
        _documentProductionBatchRepository = documentProductionBatchRepository;
        _documentEggGradingResultRepository = documentEggGradingResultRepository;
        _documentStatusRepository = documentStatusRepository;
        _documentStatusChangeRepository = documentStatusChangeRepository;
        _productionBatchRepository = productionBatchRepository;
        _uomRepository = uomRepository;
        _inventoryService = inventoryService;
        _lotService = lotService;
        _productService = productService;
        _stockMovementHelperService = stockMovementHelperService;
    }

    #region Reads

    public async Task<Document?> FindByProductionBatchIdAsync(Guid productionBatchId, string[]? includes = null)
    {
        // The cast makes the value's type match the nullable ProductionBatchId column for
        // FindByAsync; RelatedDocumentId below is handled the same way.
        return await _documentRepository.FindByAsync(x => x.ProductionBatchId, (Guid?)productionBatchId, includes);
    }

    public async Task<Document?> FindByRelatedDocumentIdAsync(Guid id, string[]? includes = null)
    {
        return await _documentRepository.FindByAsync(x => x.RelatedDocumentId, (Guid?)id, includes);
    }

    public async Task<Document?> FindByBarcodeAsync(string barcode, string[]? includes = null)
    {
        return await _documentRepository.FindByAsync(x => x.Barcode, barcode, includes);
    }

    public async Task<int> GetCountAsync(DocumentFilter? filter = null, bool includeDeleted = false)
    {
        return await _documentRepository.GetCountAsync(filter, includeDeleted);
    }

    /// <summary>
    /// The document first, then the documents that name it as their related document. Empty when
    /// the document does not exist.
    /// </summary>
    public async Task<List<Document>> GetDocumentWithRelatedList(Guid id, string[]? includes = null)
    {
        Document? document = await _documentRepository.FindByIdAsync(id, includes);
        if (document == null)
        {
            return [];
        }

        // Only one level is loaded: documents related to the related documents are not included.
        List<Document> related = await _documentRepository.GetByAsync(x => x.RelatedDocumentId, (Guid?)id, includes);
        return [document, .. related];
    }

    public async Task<List<Document>> GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _documentRepository.GetUpdatedSinceAsync(dateTime, seriesId, destinationLocationId, includes, includeDeleted);
    }

    public async Task<Document?> GetFirstAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        return await _documentRepository.GetFirstAsync(documentTypeId, seriesId, orderCriteria, includes);
    }

    public async Task<Document?> GetLastAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        return await _documentRepository.GetLastAsync(documentTypeId, seriesId, orderCriteria, includes);
    }

    public async Task<Document?> GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        return await _documentRepository.GetNextAsync(documentTypeId, seriesId, currentId, orderCriteria, includes);
    }

    public async Task<Document?> GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        return await _documentRepository.GetPreviousAsync(documentTypeId, seriesId, currentId, orderCriteria, includes);
    }

    public async Task<DateTime?> GetLastDateAsync(Guid? documentTypeId, Guid? seriesId)
    {
        return await _documentRepository.GetLastDateAsync(documentTypeId, seriesId);
    }

    public async Task<DateTime?> GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false)
    {
        return await _documentRepository.GetLastUpdatedAtAsync(seriesId, destinationLocationId, includeDeleted);
    }

    #endregion

    #region Fulfilment

    /// <summary>
    /// For each line of the given orders, the quantity that lines of other documents (not deleted
    /// and not cancelled) took from it; keyed by the order line's id, lines with nothing taken are
    /// left out.
    /// </summary>
    public async Task<Dictionary<Guid, decimal>> GetFulfilledQuantitiesAsync(List<Guid> orderDocumentIds)
    {
        // Example: an order line L has quantity 10, and two lines on other documents point to L
        // with 4 and 3, so L maps to 7. Lines on the orders themselves are excluded by
        // FulfillingLinesQuery, so an order never fulfils itself.
        var fulfilled = await FulfillingLinesQuery(orderDocumentIds)
            .GroupBy(x => x.OriginDocumentLineId!.Value)
            .Select(g => new { LineId = g.Key, Quantity = g.Sum(x => x.Quantity) })
            .ToListAsync();

        // Order lines that nothing took from are absent from the dictionary, so callers read them
        // with GetValueOrDefault as 0.
        return fulfilled.ToDictionary(x => x.LineId, x => x.Quantity);
    }

    public async Task<Dictionary<Guid, FulfillmentStateCode>> GetFulfilmentStatesAsync(List<Guid> orderDocumentIds)
    {
        Dictionary<Guid, FulfillmentSummary> summaries = await GetFulfilmentSummariesAsync(orderDocumentIds);
        return summaries.ToDictionary(x => x.Key, x => x.Value.FulfillmentStateCode);
    }

    /// <summary>
    /// Per order: the ordered quantity of its lines, what other documents took from them, what is
    /// left and what was taken beyond the order, line by line. Nothing taken is not shipped,
    /// nothing left is complete, anything else is partial.
    /// </summary>
    public async Task<Dictionary<Guid, FulfillmentSummary>> GetFulfilmentSummariesAsync(List<Guid> orderDocumentIds)
    {
        // Only Id, DocumentId and Quantity of the order lines are loaded, untracked.
        var orderLines = await _dbContext.DocumentLines.AsNoTracking()
            .Where(x => x.DocumentId != null && orderDocumentIds.Contains(x.DocumentId.Value))
            .Select(x => new { x.Id, DocumentId = x.DocumentId!.Value, x.Quantity })
            .ToListAsync();

        Dictionary<Guid, decimal> fulfilledByLine = await GetFulfilledQuantitiesAsync(orderDocumentIds);

        Dictionary<Guid, FulfillmentSummary> summaries = [];
        // Distinct so an id passed twice gives one summary. An order with no lines gets all zeros
        // and is reported as NotShipped.
        foreach (Guid orderDocumentId in orderDocumentIds.Distinct())
        {
            FulfillmentSummary summary = new();

            foreach (var line in orderLines.Where(x => x.DocumentId == orderDocumentId))
            {
                // Example: ordered 10 and taken 12 adds max(0, -2) = 0 remaining and 2
                // over-fulfilled; ordered 10 and taken 4 adds 6 remaining and 0 over. Remaining is
                // summed line by line, so an over-fulfilled line never offsets a short one.
                decimal fulfilled = fulfilledByLine.GetValueOrDefault(line.Id!.Value);
                summary.OrderedQuantity += line.Quantity;
                summary.FulfilledQuantity += fulfilled;
                summary.RemainingQuantity += Math.Max(0, line.Quantity - fulfilled);
                summary.OverFulfilledQuantity += Math.Max(0, fulfilled - line.Quantity);
            }

            // Example: lines of 10 and 5 with 10 and 0 taken give fulfilled 10 > 0 and remaining 5
            // > 0, so the order is Partial.
            summary.FulfillmentStateCode = summary.FulfilledQuantity <= 0
                ? FulfillmentStateCode.NotShipped
                : summary.RemainingQuantity <= 0 ? FulfillmentStateCode.Complete : FulfillmentStateCode.Partial;

            summaries[orderDocumentId] = summary;
        }

        return summaries;
    }

    /// <summary>
    /// What confirmed customer orders (EC) still wait for, line by line (ordered less taken),
    /// summed per promised delivery day, customer, product and unit. Orders promised before
    /// minPromisedDeliveryDate, and products outside eggProductionSystemIds when it is given, are
    /// left out.
    /// </summary>
    public async Task<List<OutstandingOrderDemandEntry>> GetOutstandingOrderDemandAsync(DateTime? minPromisedDeliveryDate = null, List<Guid>? eggProductionSystemIds = null)
    {
        // The repository filters by type EC, Confirmed status and the minimum promised date.
        // Customer, lines, line products and line units are included because the grouping below
        // reads them.
        List<Document> orders = await _documentRepository.GetAllAsync(null, new DocumentFilter
        {
            DocumentTypeId = DocumentType.ECId,
            DocumentStatusIds = [DocumentStatus.ConfirmedId],
            MinPromisedDeliveryDate = minPromisedDeliveryDate
        }, [nameof(Document.Customer), nameof(Document.DocumentLines), $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.Product)}", $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.UOM)}"]);

        // Orders without a promised date or a customer cannot be grouped, so they are dropped
        // before the fulfilment lookup.
        orders = orders.Where(x => x.PromisedDeliveryDate != null && x.Customer != null).ToList();

        Dictionary<Guid, decimal> fulfilledByLine = await GetFulfilledQuantitiesAsync(orders.Select(x => x.Id!.Value).ToList());

        // Lines without a product or unit are skipped, and when eggProductionSystemIds is given, a
        // product with no production system is skipped too. Each line's remaining quantity is
        // ordered minus taken; lines at zero or below are dropped, so an over-fulfilled line never
        // lowers another line's demand. Groups are keyed by the date part and by ids, and the
        // customer, product and unit objects come from the first entry of each group.
        return orders
            .SelectMany(order => (order.DocumentLines ?? [])
                .Where(line => line.Product != null && line.UOM != null)
                .Where(line => eggProductionSystemIds == null ||
                               (line.Product!.EggProductionSystemId != null && eggProductionSystemIds.Contains(line.Product.EggProductionSystemId.Value)))
                .Select(line => new
                {
                    Date = order.PromisedDeliveryDate!.Value.Date,
                    Customer = order.Customer!,
                    Product = line.Product!,
                    Uom = line.UOM!,
                    Quantity = line.Quantity - fulfilledByLine.GetValueOrDefault(line.Id!.Value)
                }))
            .Where(x => x.Quantity > 0)
            .GroupBy(x => new { x.Date, CustomerId = x.Customer.Id, ProductId = x.Product.Id, UomId = x.Uom.Id })
            .Select(g => new OutstandingOrderDemandEntry
            {
                PromisedDeliveryDate = g.Key.Date,
                Customer = g.First().Customer,
                Product = g.First().Product,
                Uom = g.First().Uom,
                TotalQuantity = g.Sum(x => x.Quantity)
            })
            .OrderBy(x => x.PromisedDeliveryDate)
            .ToList();
    }

    private IQueryable<DocumentLine> FulfillingLinesQuery(List<Guid> orderDocumentIds)
    {
        // Returned as an IQueryable so the grouping and sum in GetFulfilledQuantitiesAsync run in
        // the database. The cancelled-status check is a subquery on Documents, matched by the
        // line's DocumentId.
        return _dbContext.DocumentLines.AsNoTracking()
            .Where(x => x.OriginDocumentId != null && orderDocumentIds.Contains(x.OriginDocumentId.Value) &&
                        x.OriginDocumentLineId != null &&
                        x.DocumentId != null && !orderDocumentIds.Contains(x.DocumentId.Value))
            .Where(x => _dbContext.Documents.Any(d => d.Id == x.DocumentId && d.DocumentStatusId != DocumentStatus.CanceledId));
    }

    #endregion

    #region Writes

    /// <summary>
    /// Sets the status given by its code and records the change.
    /// </summary>
    public async Task SetDocumentStatusAsync(Guid documentId, string documentStatusCode)
    {
        // The status is looked up before the transaction opens, so an unknown code throws before
        // anything is written.
        DocumentStatus status = await _documentStatusRepository.FindByAsync(x => x.Code, documentStatusCode)
            ?? throw new Exception($"Estado de documento não encontrado ({documentStatusCode})");

        using IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;

        try
        {
            Document document = await _documentRepository.FindByIdAsync(documentId)
                ?? throw new InvalidOperationException("Document not found.");

            // The old status is captured before it is overwritten so the change row holds both
            // sides. The change is recorded even when the old and new status are the same.
            Guid? oldStatusId = document.DocumentStatusId;
            document.DocumentStatusId = status.Id;
            await _documentRepository.UpdateAsync(document);
            await RecordStatusChangeAsync(documentId, oldStatusId, status.Id);

            if (transaction != null)
            {
                await transaction.CommitAsync();
            }
        }
        catch
        {
            if (transaction != null)
            {
                await transaction.RollbackAsync();
            }

            throw;
        }

        // Raised after the try block. When the caller owns the transaction, this happens before
        // that transaction is committed.
        await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<Document, Guid>(documentId));
    }

    /// <summary>
    /// Writes the document row (a new one, or one made elsewhere with its own id and not stored yet,
    /// as a document read from QR codes; a new one gets the next number of its type and series and,
    /// when it has none, a barcode), then brings its lines, their allocations, production batches and
    /// grader results into line with the stored rows. A production reconciliation is checked
    /// against the run's production documents first. A status change is recorded.
    /// </summary>
    public async Task<Guid> SaveDocumentAsync(Document document)
    {
        // A document that carries an Id but has no stored row still counts as new, so it is
        // inserted with its own Id.
        bool isNew = !document.Id.HasValue || !await _dbContext.Documents.AnyAsync(x => x.Id == document.Id);

        using IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;

        try
        {
            // Must run before the type lookup below, because DocumentTypeId may only have been set
            // on the attached DocumentType object until this call copies it.
            KeepHeaderReferencesByIdOnly(document);

            DocumentType documentType = await _dbContext.DocumentTypes.AsNoTracking()
                .FirstOrDefaultAsync(x => x.Id == document.DocumentTypeId)
                ?? throw new Exception("Tipo de documento inválido.");

            // The header's name copies, number and barcode are set here, before the header row is
            // written.
            await FillHeaderFieldsAsync(document, documentType);

            if (documentType.OperationTypeCode == OperationTypeCode.ProductionReconciliation)
            {
                // Runs while DocumentProductionBatches and DocumentEggGradingResults are still on
                // the document; they are detached a few steps later.
                await ValidateProductionReconciliationAsync(document);
            }

            // Null collections count as empty. A save with no lines, batches or grader results
            // therefore deletes every stored row of that kind.
            List<DocumentLine> lines = document.DocumentLines ?? [];
            List<DocumentProductionBatch> productionBatches = document.DocumentProductionBatches ?? [];
            List<DocumentEggGradingResult> gradingResults = document.DocumentEggGradingResults ?? [];
            // For an existing document the stored status is read untracked before the header is
            // overwritten, so the comparison below sees the old value.
            Guid? oldStatusId = isNew
                ? null
                : await _dbContext.Documents.AsNoTracking().Where(x => x.Id == document.Id).Select(x => x.DocumentStatusId).FirstOrDefaultAsync();

            // The collections are kept in locals and cleared so the header write covers only its
            // own row. The children are reconciled afterwards, using the header's Id.
            document.DocumentLines = null;
            document.DocumentLineAllocations = null;
            document.DocumentProductionBatches = null;
            document.DocumentEggGradingResults = null;

            document = isNew
                ? await _documentRepository.AddAsync(document)
                : await _documentRepository.UpdateAsync(document);
            Guid documentId = document.Id!.Value;

            await SyncLinesAsync(documentId, lines);

            // Each production batch is tied to this document and reduced to its ProductionBatchId
            // before it is written.
            await SyncChildrenAsync(_documentProductionBatchRepository, x => x.DocumentId, documentId, productionBatches, batch =>
            {
                batch.DocumentId = documentId;
                batch.Document = null;
                if (batch.ProductionBatch?.Id != null) { batch.ProductionBatchId = batch.ProductionBatch.Id; batch.ProductionBatch = null; }
            });

            // Each grader result is tied to this document and keeps only the ids of its producer
            // site, size and defect.
            await SyncChildrenAsync(_documentEggGradingResultRepository, x => x.DocumentId, documentId, gradingResults, result =>
            {
                result.DocumentId = documentId;
                result.Document = null;
                if (result.EggProducerSite?.Id != null) { result.EggProducerSiteId = result.EggProducerSite.Id; result.EggProducerSite = null; }
                if (result.EggSize?.Id != null) { result.EggSizeId = result.EggSize.Id; result.EggSize = null; }
                if (result.EggDefect?.Id != null) { result.EggDefectId = result.EggDefect.Id; result.EggDefect = null; }
            });

            // A new document has oldStatusId null, so saving it with a status always writes a
            // change row.
            if (oldStatusId != document.DocumentStatusId)
            {
                await RecordStatusChangeAsync(documentId, oldStatusId, document.DocumentStatusId);
            }

            if (transaction != null)
            {
                await transaction.CommitAsync();
            }

            // The event comes after the writes. Inside a caller's transaction, it does not wait
            // for that transaction to commit.
            if (isNew)
                await _entityEventStore.RaiseBestEffort(new EntityCreatedEvent<Document, Guid>(documentId));
            else
                await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<Document, Guid>(documentId));

            return documentId;
        }
        catch
        {
            if (transaction != null)
            {
                await transaction.RollbackAsync();
            }

            throw;
        }
    }

    /// <summary>
    /// Stores documents received from another database as they are: the document rows, their
    /// lines and the lines' allocations, keeping their ids, numbers and timestamps.
    /// </summary>
    public override async Task SyncManyAsync(List<Document> documents)
    {
        // Children are collected from the incoming documents before anything is written. Documents
        // or lines with null collections add nothing.
        List<DocumentLine> lines = documents.SelectMany(x => x.DocumentLines ?? []).ToList();
        List<DocumentLineAllocation> allocations = lines.SelectMany(x => x.DocumentLineAllocations ?? []).ToList();

        using IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;

        try
        {
            // Document rows are written first, then lines, then allocations, so each row's parent
            // is written before the row itself.
            await _documentRepository.SyncManyAsync(documents);
            await _documentLineRepository.SyncManyAsync(lines);
            await _documentLineAllocationRepository.SyncManyAsync(allocations);

            if (transaction != null)
            {
                await transaction.CommitAsync();
            }
        }
        catch
        {
            if (transaction != null)
            {
                await transaction.RollbackAsync();
            }

            throw;
        }

        // Every synced document with an Id is reported as updated and none as created, even a
        // document stored here for the first time.
        await _entityEventStore.RaiseBestEffort(new EntitiesChangedEvent<Document, Guid>(
            createdIds: [],
            updatedIds: documents.Where(x => x.Id.HasValue).Select(x => x.Id!.Value).ToList()));
    }

    /// <summary>
    /// Moves all the stock on each handling unit to the destination, one stock movement (MS)
    /// document per handling unit in the given series. Returns the documents' ids.
    /// </summary>
    public async Task<List<Guid>> MoveHandlingUnitsAsync(Guid seriesId, Guid destinationLocationId, List<Guid> handlingUnitIds)
    {
        // An unknown series throws before any stock is read.
        Series series = await _dbContext.Series.AsNoTracking().FirstOrDefaultAsync(x => x.Id == seriesId)
            ?? throw new Exception("Série não encontrada.");

        List<Guid> documentIds = [];

        // Distinct so a handling unit that is listed twice is moved only once.
        foreach (Guid handlingUnitId in handlingUnitIds.Distinct())
        {
            // Reads the stock on this handling unit, including virtual locations, leaving out
            // negative levels, with useOperationalUom turned off.
            List<StockLevel> stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
            {
                HandlingUnitIds = [handlingUnitId],
                IncludeVirtual = true
            }, includeNegative: false, useOperationalUom: false);

            // Stock already at the destination is left where it is. Each other stock level becomes
            // its own MS document, with the destination given as a Location that carries only its
            // Id.
            foreach (StockLevel stockLevel in stockLevels.Where(x => x.Location?.Id != destinationLocationId))
            {
                Document document = await _stockMovementHelperService.CreateMSDocumentAsync(series, stockLevel, new Location { Id = destinationLocationId }, keepHandlingUnit: true);
                // Each document is saved, and committed when no transaction is active, before the
                // next one is made. A failure part-way therefore leaves the earlier moves stored.
                documentIds.Add(await SaveDocumentAsync(document));
            }
        }

        return documentIds;
    }

    private async Task RecordStatusChangeAsync(Guid documentId, Guid? oldStatusId, Guid? newStatusId)
    {
        // ChangedAt is local time taken from DateTime.Now, not UTC.
        await _documentStatusChangeRepository.AddAsync(new DocumentStatusChange
        {
            DocumentId = documentId,
            OldDocumentStatusId = oldStatusId,
            NewDocumentStatusId = newStatusId,
            ChangedAt = DateTime.Now
        });
    }

    /// <summary>
    /// The ids are copied from the attached related records, which are then dropped, so a save
    /// never inserts or rewrites them.
    /// </summary>
    private static void KeepHeaderReferencesByIdOnly(Document document)
    {
        // Type and series also refresh their code copies from the attached objects. A reference
        // whose object has no Id keeps the foreign key that was already set.
        if (document.DocumentType?.Id != null) { document.DocumentTypeId = document.DocumentType.Id; document.DocumentTypeCode = document.DocumentType.Code; }
        if (document.Series?.Id != null) { document.SeriesId = document.Series.Id; document.SeriesCode = document.Series.Code; }
        if (document.DocumentStatus?.Id != null) document.DocumentStatusId = document.DocumentStatus.Id;
        if (document.RelatedDocument?.Id != null) document.RelatedDocumentId = document.RelatedDocument.Id;
        if (document.Supplier?.Id != null) { document.SupplierId = document.Supplier.Id; }
        if (document.Customer?.Id != null) { document.CustomerId = document.Customer.Id; }
        if (document.DeliveryCustomerAddress?.Id != null) document.DeliveryCustomerAddressId = document.DeliveryCustomerAddress.Id;
        if (document.OriginLocation?.Id != null) document.OriginLocationId = document.OriginLocation.Id;
        if (document.DestinationLocation?.Id != null) document.DestinationLocationId = document.DestinationLocation.Id;
        if (document.Product?.Id != null) document.ProductId = document.Product.Id;
        if (document.BOM?.Id != null) document.BOMId = document.BOM.Id;
        if (document.ProductPackaging?.Id != null) document.ProductPackagingId = document.ProductPackaging.Id;
        if (document.EggGrader?.Id != null) document.EggGraderId = document.EggGrader.Id;
        if (document.ProductionRun?.Id != null) document.ProductionRunId = document.ProductionRun.Id;
        if (document.Carrier?.Id != null) document.CarrierId = document.Carrier.Id;
        if (document.Driver?.Id != null) document.DriverId = document.Driver.Id;
        if (document.Vehicle?.Id != null) document.VehicleId = document.Vehicle.Id;
        if (document.ProductionLot?.Id != null) document.ProductionLotId = document.ProductionLot.Id;

        // Every reference object is cleared, including those without an Id, so only the foreign
        // keys reach the save.
        document.DocumentType = null;
        document.Series = null;
        document.DocumentStatus = null;
        document.RelatedDocument = null;
        document.Supplier = null;
        document.Customer = null;
        document.DeliveryCustomerAddress = null;
        document.OriginLocation = null;
        document.DestinationLocation = null;
        document.Product = null;
        document.BOM = null;
        document.ProductPackaging = null;
        document.EggGrader = null;
        document.ProductionRun = null;
        document.Carrier = null;
        document.Driver = null;
        document.Vehicle = null;
        document.ProductionLot = null;
    }

    /// <summary>
    /// Copies the names the document keeps of its type, series, parties and locations, and gives
    /// a new document its number and barcode (type code, series code and the number in six
    /// digits).
    /// </summary>
    private async Task FillHeaderFieldsAsync(Document document, DocumentType documentType)
    {
        document.DocumentTypeCode = documentType.Code;
        document.DocumentTypeDescription = documentType.Description;

        Series? series = document.SeriesId == null
            ? null
            : await _dbContext.Series.AsNoTracking().FirstOrDefaultAsync(x => x.Id == document.SeriesId);
        // A missing or unknown series keeps the SeriesCode the document already had. The same rule
        // holds for the customer, supplier and location names below.
        document.SeriesCode = series?.Code ?? document.SeriesCode;

        if (document.CustomerId != null)
            document.CustomerName = (await _dbContext.Customers.AsNoTracking().FirstOrDefaultAsync(x => x.Id == document.CustomerId))?.Name ?? document.CustomerName;
        if (document.SupplierId != null)
            document.SupplierName = (await _dbContext.Suppliers.AsNoTracking().FirstOrDefaultAsync(x => x.Id == document.SupplierId))?.Name ?? document.SupplierName;
        if (document.OriginLocationId != null)
            document.OriginLocationName = (await _dbContext.Locations.AsNoTracking().FirstOrDefaultAsync(x => x.Id == document.OriginLocationId))?.Name ?? document.OriginLocationName;
        if (document.DestinationLocationId != null)
            document.DestinationLocationName = (await _dbContext.Locations.AsNoTracking().FirstOrDefaultAsync(x => x.Id == document.DestinationLocationId))?.Name ?? document.DestinationLocationName;

        // Only a document with no Id and no positive Number gets a number. Example: if the highest
        // stored number for that type and series is 41, the new document gets 42.
        if (!document.Id.HasValue && document.Number <= 0 && document.DocumentTypeId != null && document.SeriesId != null)
        {
            document.Number = await _documentRepository.GetMaxNumberAsync(document.DocumentTypeId.Value, document.SeriesId.Value) + 1;
        }

        if (string.IsNullOrWhiteSpace(document.Barcode))
        {
            // Example: type code EC, series code A and number 42 give ECA000042. A number above
            // 999999 simply uses more digits.
            document.Barcode = $"{document.DocumentTypeCode}{document.SeriesCode}{document.Number:D6}";
        }
    }

    /// <summary>
    /// Lines are matched by Id: stored lines missing from the list are deleted with their
    /// allocations, the rest are written, each followed by its allocations.
    /// </summary>
    private async Task SyncLinesAsync(Guid documentId, List<DocumentLine> lines)
    {
        // Allocations are lifted off each line while it is prepared and kept here under the line's
        // Id, so they can be written after the line rows exist.
        Dictionary<Guid, List<DocumentLineAllocation>> allocationsByLine = [];
        HashSet<Guid> keptLineIds = lines.Where(x => x.Id.HasValue).Select(x => x.Id!.Value).ToHashSet();
        // Ids of the stored lines that the list drops. They are read before SyncChildrenAsync
        // deletes those lines, so the lines' allocations can still be found afterwards.
        List<Guid> droppedLineIds = (await _documentLineRepository.GetByAsync(x => x.DocumentId, (Guid?)documentId))
            .Select(x => x.Id!.Value).Where(id => !keptLineIds.Contains(id)).ToList();

        // Lines are written first without their allocations. The allocations are written in the
        // loop below, once each line's row exists.
        List<DocumentLine> savedLines = await SyncChildrenAsync(_documentLineRepository, x => x.DocumentId, documentId, lines, line =>
        {
            line.DocumentId = documentId;
            line.Document = null;
        }, async line =>
        {
            // FillLineFieldsAsync runs after prepare has set DocumentId. It reduces the line's
            // references to ids and fills the product and unit copies.
            await FillLineFieldsAsync(line);
            List<DocumentLineAllocation> allocations = line.DocumentLineAllocations ?? [];
            line.DocumentLineAllocations = [];
            // A new line gets its Id here, not on save, because its allocations must be filed
            // under that Id before the line is written.
            line.Id ??= Guid.NewGuid();
            allocationsByLine[line.Id.Value] = allocations;
        });

        foreach (DocumentLine line in savedLines)
        {
            Guid lineId = line.Id!.Value;
            // The line's product, with its units, is loaded once per line and shared by the line's
            // allocations. Allocations on a line without a product load their own.
            Product? product = line.ProductId == null ? null : await _productService.FindByIdAsync(line.ProductId.Value, [nameof(Product.ProductUoms)]);

            await SyncChildrenAsync(_documentLineAllocationRepository, x => x.DocumentLineId, lineId, allocationsByLine[lineId], allocation =>
            {
                allocation.DocumentId = documentId;
                allocation.DocumentLineId = lineId;
                allocation.Document = null;
                allocation.DocumentLine = null;
                // An allocation that names no product takes the line's product.
                allocation.ProductId ??= line.ProductId;
            }, async allocation => await FillAllocationFieldsAsync(allocation, product ?? (allocation.ProductId == null ? null
                : await _productService.FindByIdAsync(allocation.ProductId.Value, [nameof(Product.ProductUoms)]))));
        }

        // After the kept lines, so an allocation moved onto a new line stays.
        foreach (Guid lineId in droppedLineIds)
        {
            // The lines themselves were already deleted by SyncChildrenAsync; only their remaining
            // allocations are removed here.
            foreach (DocumentLineAllocation allocation in await _documentLineAllocationRepository.GetByAsync(x => x.DocumentLineId, (Guid?)lineId))
            {
                await _documentLineAllocationRepository.DeleteAsync(allocation);
            }
        }
    }

    /// <summary>
    /// The line keeps its product's reference, description and GTIN and its unit's names; the
    /// quantity is also kept in the product's main unit.
    /// </summary>
    private async Task FillLineFieldsAsync(DocumentLine line)
    {
        // Navigation objects are reduced to their ids, the same way as on the header.
        if (line.Product?.Id != null) line.ProductId = line.Product.Id;
        if (line.UOM?.Id != null) line.UOMId = line.UOM.Id;
        if (line.ProductPackaging?.Id != null) line.ProductPackagingId = line.ProductPackaging.Id;
        if (line.BOM?.Id != null) line.BOMId = line.BOM.Id;
        if (line.OriginDocument?.Id != null) line.OriginDocumentId = line.OriginDocument.Id;
        if (line.OriginDocumentLine?.Id != null) line.OriginDocumentLineId = line.OriginDocumentLine.Id;
        if (line.ProductionRunSupply?.Id != null) line.ProductionRunSupplyId = line.ProductionRunSupply.Id;
        line.Product = null;
        line.UOM = null;
        line.MainUOM = null;
        line.ProductPackaging = null;
        line.BOM = null;
        line.OriginDocument = null;
        line.OriginDocumentLine = null;
        line.ProductionRunSupply = null;

        // A line with no product keeps its fields as given, and no main-unit quantity is computed
        // for it.
        if (line.ProductId == null)
        {
            return;
        }

        Product product = await _productService.FindByIdAsync(line.ProductId.Value, [nameof(Product.ProductUoms)])
            ?? throw new Exception("Produto não encontrado.");

        // Reference and GTIN are filled only when null, and the description only when null or
        // empty, so values the caller set are kept.
        line.ProductReference ??= product.Reference;
        if (string.IsNullOrEmpty(line.Description)) line.Description = product.Name;
        line.GTIN ??= product.GTIN;

        // The unit is looked up by id. When it is not found, the names already on the line are
        // kept.
        UOM? uom = line.UOMId == null ? null : await _uomRepository.FindByIdAsync(line.UOMId.Value);
        line.UOMName = uom?.Name ?? line.UOMName;
        line.UOMAbbreviation = uom?.Abbreviation ?? line.UOMAbbreviation;

        (line.UOMToMainNumerator, line.UOMToMainDenominator) = ToMainRatio(product, line.UOMId, line.UOMToMainNumerator, line.UOMToMainDenominator);
        line.MainUOMId = product.UOMId;
        // Example: 3 boxes at a ratio of 30/1 give a MainUOMQuantity of 90. A line already in the
        // main unit has ratio 1/1, so its quantity is copied unchanged.
        line.MainUOMQuantity = line.Quantity * line.UOMToMainNumerator / line.UOMToMainDenominator;
    }

    private async Task FillAllocationFieldsAsync(DocumentLineAllocation allocation, Product? product)
    {
        if (allocation.Product?.Id != null) allocation.ProductId = allocation.Product.Id;
        if (allocation.ProductPackaging?.Id != null) allocation.ProductPackagingId = allocation.ProductPackaging.Id;
        if (allocation.UOM?.Id != null) allocation.UOMId = allocation.UOM.Id;
        if (allocation.Lot?.Id != null) allocation.LotId = allocation.Lot.Id;
        if (allocation.OutputLot?.Id != null) allocation.OutputLotId = allocation.OutputLot.Id;
        if (allocation.OriginLocation?.Id != null) allocation.OriginLocationId = allocation.OriginLocation.Id;
        if (allocation.DestinationLocation?.Id != null) allocation.DestinationLocationId = allocation.DestinationLocation.Id;
        if (allocation.OriginHandlingUnit?.Id != null) allocation.OriginHandlingUnitId = allocation.OriginHandlingUnit.Id;
        if (allocation.DestinationHandlingUnit?.Id != null) allocation.DestinationHandlingUnitId = allocation.DestinationHandlingUnit.Id;
        if (allocation.ProductionBatch?.Id != null) allocation.ProductionBatchId = allocation.ProductionBatch.Id;
        if (allocation.EggSize?.Id != null) allocation.EggSizeId = allocation.EggSize.Id;
        if (allocation.OriginDocumentLineAllocation?.Id != null) allocation.OriginDocumentLineAllocationId = allocation.OriginDocumentLineAllocation.Id;
        allocation.Product = null;
        allocation.ProductPackaging = null;
        allocation.UOM = null;
        allocation.MainUOM = null;
        allocation.Lot = null;
        allocation.OutputLot = null;
        allocation.OriginLocation = null;
        allocation.DestinationLocation = null;
        allocation.OriginHandlingUnit = null;
        allocation.DestinationHandlingUnit = null;
        allocation.ProductionBatch = null;
        allocation.EggSize = null;
        allocation.OriginDocumentLineAllocation = null;

        // Unlike a line, an allocation's unit names fall back to an empty string and are never
        // left null.
        UOM? uom = allocation.UOMId == null ? null : await _uomRepository.FindByIdAsync(allocation.UOMId.Value);
        allocation.UOMName = uom?.Name ?? allocation.UOMName ?? string.Empty;
        allocation.UOMAbbreviation = uom?.Abbreviation ?? allocation.UOMAbbreviation ?? string.Empty;

        // With no product, the stored ratio is kept, and a zero denominator is replaced by 1/1 so
        // the division below cannot fail.
        if (product != null)
        {
            (allocation.UOMToMainNumerator, allocation.UOMToMainDenominator) = ToMainRatio(product, allocation.UOMId, allocation.UOMToMainNumerator, allocation.UOMToMainDenominator);
            allocation.MainUOMId = product.UOMId;
        }
        else if (allocation.UOMToMainDenominator == 0)
        {
            (allocation.UOMToMainNumerator, allocation.UOMToMainDenominator) = (1, 1);
        }

        // Example: 5 trays at a ratio of 30/1 give 150 in the main unit.
        allocation.MainUOMQuantity = allocation.Quantity * allocation.UOMToMainNumerator / allocation.UOMToMainDenominator;
    }

    /// <summary>
    /// How many main units one unit is, as a fraction: 1/1 in the product's main unit, the
    /// product's factor for one of its other units; otherwise the ratio given is kept when it is
    /// valid, else 1/1.
    /// </summary>
    private static (long Numerator, long Denominator) ToMainRatio(Product product, Guid? uomId, long numerator, long denominator)
    {
        // No unit, or the product's own main unit, means one to one.
        if (uomId == null || uomId == product.UOMId)
        {
            return (1, 1);
        }

        // The product's entry for this unit supplies the factor. A missing entry or a factor that
        // is not positive falls through to the ratio already on the row.
        ProductUom? productUom = product.ProductUoms?.FirstOrDefault(x => x.UOMId == uomId);
        if (productUom != null && productUom.ToBaseFactor > 0)
        {
            // The decimal factor is multiplied by ten until it is whole, then reduced. Example:
            // 2.5 becomes 25 with scale 10, and Gcd 5 gives 5/2; 0.125 becomes 125/1000, which
            // reduces to 1/8.
            decimal factor = productUom.ToBaseFactor;
            long scale = 1;
            // Scaling stops at a scale of 10^9, so any digits beyond the ninth decimal are cut off
            // by the cast to long.
            while (factor != Math.Truncate(factor) && scale < 1_000_000_000)
            {
                factor *= 10;
                scale *= 10;
            }

            long value = (long)factor;
            long gcd = Gcd(value, scale);
            return (value / gcd, scale / gcd);
        }

        // The ratio already on the row is kept when both parts are positive; otherwise the result
        // is 1/1.
        return numerator > 0 && denominator > 0 ? (numerator, denominator) : (1, 1);
    }

    /// <summary>
    /// Euclid's algorithm. It returns 1 when both inputs are 0, so callers can always divide by the
    /// result. Example: Gcd(25, 10) goes (10, 5), then (5, 0), giving 5.
    /// </summary>
    private static long Gcd(long a, long b)
    {
        while (b != 0)
        {
            (a, b) = (b, a % b);
        }

        return Math.Abs(a) == 0 ? 1 : Math.Abs(a);
    }

    /// <summary>
    /// Stored children of the parent that are missing from the list are deleted; each child is
    /// prepared, then added (no Id) or written. Returns the saved children in the order given.
    /// </summary>
    private static async Task<List<TChild>> SyncChildrenAsync<TChild>(
        IBaseEntityRepository<TChild> repository,
        System.Linq.Expressions.Expression<Func<TChild, Guid?>> parentSelector,
        Guid parentId,
        List<TChild> children,
        Action<TChild> prepare,
        Func<TChild, Task>? prepareAsync = null) where TChild : BaseDbEntity
    {
        // All deletions run before any write, so a child dropped from the list is gone before the
        // remaining children are saved.
        List<TChild> stored = await repository.GetByAsync(parentSelector, parentId);
        HashSet<Guid> keptIds = children.Where(x => x.Id.HasValue).Select(x => x.Id!.Value).ToHashSet();

        foreach (TChild child in stored.Where(x => !keptIds.Contains(x.Id!.Value)))
        {
            await repository.DeleteAsync(child);
        }

        List<TChild> saved = [];
        foreach (TChild child in children)
        {
            // For each child, the synchronous prepare runs first and the optional async one after
            // it.
            prepare(child);
            if (prepareAsync != null)
            {
                await prepareAsync(child);
            }

            // The entity returned by AddOrUpdateAsync is collected, not the one passed in.
            saved.Add(await repository.AddOrUpdateAsync(child));
        }

        return saved;
    }

    #endregion

    #region Production reconciliation

    /// <summary>
    /// Gathers what the reconciliation check needs: the run's production documents and batches of
    /// the batches the reconciliation covers.
    /// </summary>
    private async Task ValidateProductionReconciliationAsync(Document reconciliationDocument)
    {
        // A reconciliation must name its production run, or the save fails here.
        Guid productionRunId = reconciliationDocument.ProductionRunId
            ?? throw new InvalidOperationException("A RP não indica a produção.");

        // Batch links without a ProductionBatchId are ignored, and the set removes duplicates.
        HashSet<Guid> reconcilableBatchIds = (reconciliationDocument.DocumentProductionBatches ?? [])
            .Where(x => x.ProductionBatchId != null)
            .Select(x => x.ProductionBatchId!.Value)
            .ToHashSet();

        // Batches are loaded by id in one call and keyed by their Id.
        Dictionary<Guid, ProductionBatch> productionBatchesById = (await _productionBatchRepository.GetByIdsAsync(reconcilableBatchIds))
            .ToDictionary(x => x.Id!.Value);

        // A count mismatch means some ids have no stored batch. Example: 3 ids asked and 2 found
        // fails the save, and a found batch that belongs to another run fails it the same way.
        if (productionBatchesById.Count != reconcilableBatchIds.Count ||
            productionBatchesById.Values.Any(x => x.ProductionRunId != productionRunId))
        {
            throw new InvalidOperationException("A RP contém lotes que não pertencem à produção.");
        }

        string[] includes =
        [
            nameof(Document.DocumentLines),
            $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.ProductPackaging)}",
            $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}"
        ];

        Dictionary<Guid, Document> productionDocumentsByBatch = [];
        foreach (Guid batchId in reconcilableBatchIds)
        {
            // A batch without a production document is simply left out of the map; nothing is
            // thrown here.
            Document? productionDocument = await FindByProductionBatchIdAsync(batchId, includes);
            if (productionDocument != null)
            {
                productionDocumentsByBatch[batchId] = productionDocument;
            }
        }

        await ValidateProductionReconciliationGraphAsync(
            reconciliationDocument,
            productionRunId,
            productionDocumentsByBatch,
            productionBatchesById,
            reconcilableBatchIds);
    }

    /// <summary>
    /// The producer site of each batch, from the supplies of the run that fed it.
    /// </summary>
    private async Task<Dictionary<Guid, Guid>> GetEggProducerSiteByBatchAsync(Guid productionRunId, IReadOnlySet<Guid> reconcilableBatchIds)
    {
        // Links each covered batch to a producer site by joining the supply-batch rows with the
        // supplies of this run that have a site.
        var links = await _dbContext.ProductionRunSupplyBatches.AsNoTracking()
            .Where(x => x.ProductionBatchId != null && reconcilableBatchIds.Contains(x.ProductionBatchId.Value))
            .Join(_dbContext.ProductionRunSupplies.AsNoTracking().Where(s => s.ProductionRunId == productionRunId && s.EggProducerSiteId != null),
                batch => batch.ProductionRunSupplyId,
                supply => supply.Id,
                (batch, supply) => new { BatchId = batch.ProductionBatchId!.Value, SiteId = supply.EggProducerSiteId!.Value })
            .ToListAsync();

        Dictionary<Guid, Guid> siteByBatch = [];
        foreach (var link in links)
        {
            // A batch linked to two different sites fails, while the same site seen twice is
            // accepted.
            if (siteByBatch.TryGetValue(link.BatchId, out Guid siteId) && siteId != link.SiteId)
            {
                throw new InvalidOperationException("Um lote de produção foi abastecido por mais do que um produtor.");
            }

            siteByBatch[link.BatchId] = link.SiteId;
        }

        return siteByBatch;
    }

    /// <summary>
    /// Every grader result must belong to a producer site of the reconciled batches and have no
    /// negative quantity.
    /// </summary>
    private static void ValidateDocumentEggGradingResults(Document reconciliationDocument, HashSet<Guid> eggProducerSiteIds)
    {
        foreach (DocumentEggGradingResult result in reconciliationDocument.DocumentEggGradingResults ?? [])
        {
            // A result without a producer site fails, as does a result for a site that supplied
            // none of the batches.
            if (result.EggProducerSiteId == null || !eggProducerSiteIds.Contains(result.EggProducerSiteId.Value))
                throw new InvalidOperationException("A RP contém resultados da classificadora de um produtor que não pertence aos lotes.");

            // Zero quantity or mass is allowed; only negative values fail.
            if (result.Quantity < 0 || result.MassKg < 0)
                throw new InvalidOperationException("A RP contém resultados da classificadora com quantidades negativas.");
        }
    }

    /// <summary>
    /// Per producer site with grader results: the eggs per size, the cracked and the dirty eggs the
    /// grader reported must equal those of the site's batches.
    /// </summary>
    private static void ValidateSiteGraderReconciliation(
        Document reconciliationDocument,
        Dictionary<Guid, Guid> productionBatchToSiteId,
        Dictionary<Guid, decimal> gradingByBatch,
        Dictionary<Guid, Dictionary<Guid, decimal>> gradingByBatchSizeProduct,
        Dictionary<Guid, decimal> crackedByBatch,
        Dictionary<Guid, decimal> dirtyByBatch,
        Dictionary<Guid, decimal> liquidByBatch)
    {
        // The site id is read with !, so ValidateDocumentEggGradingResults must already have
        // rejected results without a site.
        var resultsBySite = (reconciliationDocument.DocumentEggGradingResults ?? [])
            .GroupBy(x => x.EggProducerSiteId!.Value);

        foreach (var siteResults in resultsBySite)
        {
            // The site's batches come from the batch-to-site map. A site with results but no
            // batches is compared against zero totals.
            List<Guid> batchIds = productionBatchToSiteId.Where(x => x.Value == siteResults.Key).Select(x => x.Key).ToList();

            // Only results with a size and no defect count toward the per-size totals; defect
            // results are checked separately below.
            var sizeResults = siteResults
                .Where(x => x.EggDefectId == null && x.EggSizeId != null)
                .GroupBy(x => x.EggSizeId!.Value)
                .ToDictionary(g => g.Key, g => g.Sum(x => x.Quantity));

            // For each batch of the site, the inner totals are summed by key, and the sums are
            // then compared with the grader's size totals.
            var sizeProduction = batchIds
                .SelectMany(batchId => gradingByBatchSizeProduct.GetValueOrDefault(batchId) ?? [])
                .GroupBy(x => x.Key)
                .ToDictionary(g => g.Key, g => g.Sum(x => x.Value));

            // Taking the union of keys means a size present on only one side is compared with 0.
            // Example: grader 120 of M against batches with 120 M and 30 L; M matches, but L gives
            // 0 against 30, so the save fails.
            foreach (Guid sizeId in sizeResults.Keys.Union(sizeProduction.Keys))
            {
                if (sizeResults.GetValueOrDefault(sizeId) != sizeProduction.GetValueOrDefault(sizeId))
                    throw new InvalidOperationException("Os calibres da classificadora não correspondem ao produto acabado dos lotes do produtor.");
            }

            decimal crackedResults = siteResults.Where(x => x.EggDefectId == EggDefect.CrackedId).Sum(x => x.Quantity);
            decimal dirtyResults = siteResults.Where(x => x.EggDefectId == EggDefect.DirtyId).Sum(x => x.Quantity);

            // Cracked and dirty counts from the grader must equal the sums collected for the
            // site's batches, with a missing batch counting as 0.
            if (crackedResults != batchIds.Sum(x => crackedByBatch.GetValueOrDefault(x)))
                throw new InvalidOperationException("Os rachados da classificadora não correspondem aos lotes do produtor.");

            if (dirtyResults != batchIds.Sum(x => dirtyByBatch.GetValueOrDefault(x)))
                throw new InvalidOperationException("Os sujos da classificadora não correspondem aos lotes do produtor.");
        }
    }

    /// <summary>
    /// The allocation's quantity in eggs: converted to the product's main unit by the allocation's
    /// ratio, then by the main unit's factor.
    /// </summary>
    private static decimal GetReconciliationBaseUnitQuantity(
        DocumentLineAllocation allocation,
        IReadOnlyDictionary<Guid, Product> productsById,
        IReadOnlyDictionary<Guid, UOM> mainUomsById)
    {
        // When either ratio part is missing or not positive, the quantity is used as it is.
        // Example: 2 boxes at 12/1 give 24 main units; with a main unit Factor of 30 that is 720.
        decimal mainQuantity = allocation.UOMToMainDenominator > 0 && allocation.UOMToMainNumerator > 0
            ? allocation.Quantity * allocation.UOMToMainNumerator / allocation.UOMToMainDenominator
            : allocation.Quantity;

        if (allocation.ProductId is { } productId &&
            productsById.TryGetValue(productId, out Product? product) &&
            product.UOMId is { } mainUomId &&
            mainUomsById.TryGetValue(mainUomId, out UOM? mainUom) &&
            mainUom.Factor > 0)
        {
            return mainQuantity * mainUom.Factor;
        }

        return mainQuantity;
    }

    /// <summary>
    /// An adjustment that moves back what the production record moved (origin and destination
    /// swapped) takes away; any other adds.
    /// </summary>
    private static int GetReconciliationAdjustmentDirection(DocumentLineAllocation allocation, DocumentLineAllocation originAllocation)
    {
        // Example: the production record moved stock from A to B, so an adjustment from B to A
        // counts as reversed and returns -1. A move from A to A never counts as reversed.
        bool reversed = allocation.OriginLocationId == originAllocation.DestinationLocationId &&
                        allocation.DestinationLocationId == originAllocation.OriginLocationId &&
                        allocation.OriginLocationId != allocation.DestinationLocationId;

        return reversed ? -1 : 1;
    }

    /// <summary>
    /// Eggs in a quantity of finished product: by its packaging's quantity, else by the line's
    /// ratio to the main unit.
    /// </summary>
    private static decimal GetFinishedProductEggEquivalent(DocumentLine line, decimal quantity, string description)
    {
        // Example: 4 units of a packaging with quantity 30 give 120 eggs. Without packaging, 4 at
        // a ratio of 6/1 give 24.
        if (line.ProductPackaging is { Quantity: > 0 } packaging)
        {
            return quantity * packaging.Quantity;
        }

        if (line.UOMToMainNumerator > 0 && line.UOMToMainDenominator > 0)
        {
            return quantity * line.UOMToMainNumerator / line.UOMToMainDenominator;
        }

        // With neither a positive packaging quantity nor a valid ratio, the conversion is
        // impossible and the check fails; description names the item in the message.
        throw new InvalidOperationException($"Não foi possível converter em ovos o {description}.");
    }

    /// <summary>
    /// Eggs are counted whole: true when the quantity has no fractional part.
    /// </summary>
    private static bool IsWholeEggQuantity(decimal quantity)
    {
        // Example: 12.0 passes and 12.5 does not.
        return quantity == decimal.Truncate(quantity);
    }

    private static void AddDefectQuantity(
        Product? product,
        decimal quantity,
        Dictionary<Guid, decimal> crackedByBatch,
        Dictionary<Guid, decimal> dirtyByBatch,
        Guid batchId)
    {
        // Only cracked and dirty defect products are counted; any other product, or a null
        // product, adds nothing.
        if (product?.EggDefectId == EggDefect.CrackedId)
        {
            crackedByBatch[batchId] = crackedByBatch.GetValueOrDefault(batchId) + quantity;
        }
        else if (product?.EggDefectId == EggDefect.DirtyId)
        {
            dirtyByBatch[batchId] = dirtyByBatch.GetValueOrDefault(batchId) + quantity;
        }
    }

    #endregion
}
