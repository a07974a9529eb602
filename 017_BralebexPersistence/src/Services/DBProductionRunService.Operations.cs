/*
 * Runs the operational side of production runs at an egg grader: it finds a grader's current, last
 * and finished runs, reopens and finalizes runs, and manages supplies, products, replenishments,
 * boxes, pallets and production batches. Most changes go through RunChangeAsync, which takes the
 * process-wide gate, opens a transaction, loads the whole run, applies the change to a
 * ProductionRunModel and saves the graph through SaveAsync. SaveAsync then uses SyncRowsAsync to
 * insert, update and delete child rows per parent. Box, pallet, replenishment and batch flag
 * operations write only their own rows or documents, and each batch's production document collects
 * pallet lines and, at closing, consumable lines.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Exceptions;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Registries;
using Bralebex.Core.Services;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System.Linq.Expressions;

namespace Bralebex.Persistence.Services
{
    /// <summary>
    /// Production runs: the run with its batches, products (with their batch links and boxes) and
    /// supplies (with their batch links) is kept as one graph. Every change loads the run, applies
    /// the change through <see cref="ProductionRunModel"/> and saves the graph, except the box and
    /// batch flag changes, which write only the rows they touch.
    /// </summary>
    public partial class DBProductionRunService
    {
        /// <summary>
        /// Static, because the service is transient: every change to a run in this process waits
        /// for the one before it.
        /// </summary>
        private static readonly SemaphoreSlim _saveGate = new(1, 1);

        private readonly TradeLotCodeAlgorithmRegistry _tradeLotCodeAlgorithmRegistry = new();

        /// <summary>
        /// Row repositories for each child table of the run graph; SyncRowsAsync and the row-level
        /// writes for boxes, batch flags and supply confirmations use them directly, while the run
        /// row itself goes through the base class repository.
        /// </summary>
        private readonly IProductionBatchRepository _productionBatchRepository;
        private readonly IProductionRunProductRepository _productionRunProductRepository;
        private readonly IProductionRunProductBatchRepository _productionRunProductBatchRepository;
        private readonly IProductionRunBoxRepository _productionRunBoxRepository;
        private readonly IProductionRunSupplyRepository _productionRunSupplyRepository;
        private readonly IProductionRunSupplyBatchRepository _productionRunSupplyBatchRepository;
        private readonly IProductionStateRepository _productionStateRepository;
        private readonly IProductionRunSupplyStatusRepository _productionRunSupplyStatusRepository;
        private readonly IEggGraderEquipmentRepository _eggGraderEquipmentRepository;
        /// <summary>
        /// Services for companies, documents, handling units, stock, locations, products, series
        /// and counters, used by batch creation, pallets and stock movements; the two helper
        /// services are injected as concrete classes.
        /// </summary>
        private readonly ICompanyService _companyService;
        private readonly IDocumentService _documentService;
        private readonly IDocumentStatusService _documentStatusService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
        private readonly IHandlingUnitService _handlingUnitService;
        private readonly IHandlingUnitTypeService _handlingUnitTypeService;
        private readonly IInventoryService _inventoryService;
        private readonly ILocationService _locationService;
        private readonly IProductService _productService;
        private readonly ISequenceCounterService _sequenceCounterService;
        private readonly ISeriesService _seriesService;
        private readonly IUOMService _uomService;
        private readonly StockMovementHelperService _stockMovementHelperService;
        private readonly TerminalHelperService _terminalHelperService;

        /// <summary>
        /// The run repository is handed to the base class, which keeps it as _repository and uses
        /// it in FindByIdAsync; every other dependency is stored in its own field.
        /// </summary>
        public DBProductionRunService(
            AppDbContext dbContext,
            IProductionRunRepository productionRunRepository,
            IProductionBatchRepository productionBatchRepository,
            IProductionRunProductRepository productionRunProductRepository,
            IProductionRunProductBatchRepository productionRunProductBatchRepository,
            IProductionRunBoxRepository productionRunBoxRepository,
            IProductionRunSupplyRepository productionRunSupplyRepository,
            IProductionRunSupplyBatchRepository productionRunSupplyBatchRepository,
            IProductionStateRepository productionStateRepository,
            IProductionRunSupplyStatusRepository productionRunSupplyStatusRepository,
            IEggGraderEquipmentRepository eggGraderEquipmentRepository,
            ICompanyService companyService,
            IDocumentService documentService,
            IDocumentStatusService documentStatusService,
            IDocumentTypeService documentTypeService,
            IDocumentTypeDocumentStatusMappingService documentTypeDocumentStatusMappingService,
            IHandlingUnitService handlingUnitService,
            IHandlingUnitTypeService handlingUnitTypeService,
            IInventoryService inventoryService,
            ILocationService locationService,
            IProductService productService,
            ISequenceCounterService sequenceCounterService,
            ISeriesService seriesService,
            IUOMService uomService,
            StockMovementHelperService stockMovementHelperService,
            TerminalHelperService terminalHelperService,
            IEntityEventStore entityEventStore)
            : base(dbContext, productionRunRepository, entityEventStore)
        {
            _productionBatchRepository = productionBatchRepository;
            _productionRunProductRepository = productionRunProductRepository;
            _productionRunProductBatchRepository = productionRunProductBatchRepository;
            _productionRunBoxRepository = productionRunBoxRepository;
            _productionRunSupplyRepository = productionRunSupplyRepository;
            _productionRunSupplyBatchRepository = productionRunSupplyBatchRepository;
            _productionStateRepository = productionStateRepository;
            _productionRunSupplyStatusRepository = productionRunSupplyStatusRepository;
            _eggGraderEquipmentRepository = eggGraderEquipmentRepository;
            _companyService = companyService;
            _documentService = documentService;
            _documentStatusService = documentStatusService;
            _documentTypeService = documentTypeService;
            _documentTypeDocumentStatusMappingService = documentTypeDocumentStatusMappingService;
            _handlingUnitService = handlingUnitService;
            _handlingUnitTypeService = handlingUnitTypeService;
            _inventoryService = inventoryService;
            _locationService = locationService;
            _productService = productService;
            _sequenceCounterService = sequenceCounterService;
            _seriesService = seriesService;
            _uomService = uomService;
            _stockMovementHelperService = stockMovementHelperService;
            _terminalHelperService = terminalHelperService;
        }

        #region Queries

        /// <summary>
        /// The grader's latest run in any status: ordered by production Date, then by start time
        /// when two runs share a Date. The run is then loaded through FindByIdAsync with the
        /// requested includes.
        /// </summary>
        public async Task<ProductionRun?> FindLastByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
        {
            // Only the id is read in this untracked query, so the includes are applied to the
            // single run that is returned.
            Guid? id = await _dbContext.ProductionRuns.AsNoTracking()
                .Where(x => x.EggGraderId == eggGraderId)
                .OrderByDescending(x => x.Date)
                .ThenByDescending(x => x.StartDateTime)
                .Select(x => x.Id)
                .FirstOrDefaultAsync();

            // A grader without runs leaves id null, and the method returns null without a second
            // query.
            return id == null ? null : await FindByIdAsync(id.Value, includes);
        }

        /// <summary>
        /// The run of the grader that is still in progress, or null.
        /// </summary>
        public async Task<ProductionRun?> FindUnfinishedByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
        {
            // Should the grader have more than one run in progress, the one started last is
            // returned.
            Guid? id = await _dbContext.ProductionRuns.AsNoTracking()
                .Where(x => x.EggGraderId == eggGraderId && x.ProductionRunStatusId == ProductionRunStatus.InProgressId)
                .OrderByDescending(x => x.StartDateTime)
                .Select(x => x.Id)
                .FirstOrDefaultAsync();

            return id == null ? null : await FindByIdAsync(id.Value, includes);
        }

        /// <summary>
        /// The latest finished (or confirmed) run of the grader on the given day, or null.
        /// </summary>
        public async Task<ProductionRun?> FindFinishedByDateAndEggGraderAsync(DateOnly date, Guid eggGraderId, string[]? includes = null)
        {
            // The day is the half-open range from its midnight to the next midnight, so a Date at
            // any time of that day matches and the next midnight does not.
            DateTime start = date.ToDateTime(TimeOnly.MinValue);
            DateTime end = start.AddDays(1);

            // Both finished and confirmed runs count; among them the run started last is returned.
            Guid? id = await _dbContext.ProductionRuns.AsNoTracking()
                .Where(x => x.EggGraderId == eggGraderId && x.Date >= start && x.Date < end &&
                            (x.ProductionRunStatusId == ProductionRunStatus.FinishedId || x.ProductionRunStatusId == ProductionRunStatus.ConfirmedId))
                .OrderByDescending(x => x.StartDateTime)
                .Select(x => x.Id)
                .FirstOrDefaultAsync();

            return id == null ? null : await FindByIdAsync(id.Value, includes);
        }

        public async Task<List<ProductionRun>> GetUnfinishedAsync(string[]? includes = null)
        {
            // The status id is cast to Guid? so that it matches the type of the column the
            // selector picks.
            return await _repository.GetByAsync(x => x.ProductionRunStatusId, (Guid?)ProductionRunStatus.InProgressId, includes);
        }

        /// <summary>
        /// The days, from startDate to endDate inclusive, on which a run was finished or confirmed.
        /// </summary>
        public async Task<List<DateOnly>> GetFinishedRunDatesAsync(DateOnly startDate, DateOnly endDate)
        {
            // endDate is made inclusive by stopping just before the midnight after it; with
            // startDate equal to endDate, exactly that one day is covered.
            DateTime start = startDate.ToDateTime(TimeOnly.MinValue);
            DateTime end = endDate.ToDateTime(TimeOnly.MinValue).AddDays(1);

            List<DateTime> dates = await _dbContext.ProductionRuns.AsNoTracking()
                .Where(x => x.Date >= start && x.Date < end &&
                            (x.ProductionRunStatusId == ProductionRunStatus.FinishedId || x.ProductionRunStatusId == ProductionRunStatus.ConfirmedId))
                .Select(x => x.Date)
                .ToListAsync();

            // The query returns one Date per run; several runs on the same day collapse to one
            // entry here, and the days come back in ascending order.
            return dates.Select(DateOnly.FromDateTime).Distinct().OrderBy(x => x).ToList();
        }

        public async Task<bool> IsEggGraderCommittedAsync(Guid eggGraderId)
        {
            // A grader counts as committed while any of its runs is in progress; ReopenLastAsync
            // refuses to reopen a run for a committed grader.
            return await _dbContext.ProductionRuns.AsNoTracking()
                .AnyAsync(x => x.EggGraderId == eggGraderId && x.ProductionRunStatusId == ProductionRunStatus.InProgressId);
        }

        #endregion

        #region Run

        /// <summary>
        /// Saves the whole run graph: the run row, then its batches, products with their batch links
        /// and boxes, and supplies with their batch links. Children without an Id get one; stored
        /// children missing from a collection are deleted. Only the rows' own values are written,
        /// never the records they refer to.
        /// </summary>
        public override async Task<Guid> SaveAsync(ProductionRun productionRun)
        {
            // Read before the save, because SaveGraphAsync gives a new run an Id, after which
            // HasValue is true; the value decides between the created and the updated event.
            bool isNew = !productionRun.Id.HasValue;

            // A transaction is opened only when none is running. When RunChangeAsync calls this,
            // its transaction is already open, so this method neither commits nor rolls back and
            // leaves both to that caller.
            IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;

            try
            {
                Guid productionRunId = await SaveGraphAsync(productionRun);

                if (transaction != null)
                {
                    await transaction.CommitAsync();
                }

                // Events are raised only after the graph has been written, and after the commit
                // when this method owns the transaction, so a failed save raises no event.
                if (isNew)
                    await _entityEventStore.RaiseBestEffort(new EntityCreatedEvent<ProductionRun, Guid>(productionRunId));
                else
                    await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));

                return productionRunId;
            }
            catch
            {
                // Any failure rolls back a transaction this method opened and rethrows; an outer
                // transaction is left for its owner to roll back.
                if (transaction != null)
                {
                    await transaction.RollbackAsync();
                }

                throw;
            }
            finally
            {
                // Disposes only the transaction opened here; an outer one is never touched.
                transaction?.Dispose();
            }
        }

        /// <summary>
        /// Reopens the grader's last run when it is finished (a confirmed run stays closed) and the
        /// grader has no run in progress.
        /// </summary>
        public async Task<Guid> ReopenLastAsync(Guid eggGraderId)
        {
            // Checked first, so a grader with a run in progress cannot get a second open run by
            // reopening an older one.
            if (await IsEggGraderCommittedAsync(eggGraderId))
            {
                throw new InvalidOperationException("A classificadora já tem uma produção em curso.");
            }

            // The last run by date is taken as it is; when that run is confirmed the call fails
            // below, and an earlier finished run is not looked for.
            ProductionRun run = await FindLastByEggGraderIdAsync(eggGraderId)
                ?? throw new ProductionRunNotFoundException("Nenhuma produção encontrada para a classificadora.");

            // Only a finished run passes; a confirmed run, or one with any other status, throws.
            if (run.ProductionRunStatusId != ProductionRunStatus.FinishedId)
            {
                throw new InvalidOperationException("Só é possível reabrir uma produção terminada.");
            }

            // Reopening puts the run back in progress and clears its end time; the run, loaded
            // without includes, is written through the run repository rather than SaveAsync, so no
            // child collection is synchronised.
            run.ProductionRunStatusId = ProductionRunStatus.InProgressId;
            run.EndDateTime = null;
            await _repository.UpdateAsync(run);

            // run.Id has a value here, since the run was loaded from storage.
            await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<ProductionRun, Guid>(run.Id!.Value));
            return run.Id.Value;
        }

        /// <summary>
        /// Closes every active batch (with the same checks as a batch finished on its own), finishes
        /// the products and the supplies still in use, and marks the run finished. With
        /// returnAllReplenishments the stock left at the run's location is returned first.
        /// </summary>
        public async Task FinalizeProductionRunAsync(Guid productionRunId, bool returnAllReplenishments)
        {
            // The stock is returned before the run is changed and outside the gate and the run's
            // transaction, each return in its own stock movement document.
            if (returnAllReplenishments)
            {
                await ReturnAllReplenishmentsAsync(productionRunId);
            }

            // Everything inside the lambda runs within one RunChangeAsync, so batch end times,
            // product and supply states and the run status are saved together as one graph.
            await RunChangeAsync(productionRunId, async model =>
            {
                // The status lists are read once and matched by code below; First throws when a
                // needed code is not configured.
                List<DocumentStatus> documentStatuses = await _documentStatusService.GetAllAsync();
                List<ProductionState> productionStates = await _productionStateRepository.GetAllAsync();
                List<ProductionRunSupplyStatus> supplyStatuses = await _productionRunSupplyStatusRepository.GetAllAsync();

                // Every active batch is checked before any is closed, so one batch that cannot
                // close stops the finalisation before any batch's document is confirmed.
                foreach (ProductionBatchModel batch in model.ActiveProductionBatches)
                {
                    EnsureBatchCanBeClosed(batch);
                }

                foreach (ProductionBatchModel batch in model.ActiveProductionBatches)
                {
                    // Each close recalculates the batch's consumables and saves its production
                    // document as confirmed.
                    await CloseBatchAsync(model, batch, documentStatuses);
                }

                // A product with no state, or any state other than finished, is set to finished;
                // already finished products are left as they are.
                ProductionState finishedState = productionStates.First(x => x.Code == ProductionState.FinishedCode);
                foreach (ProductionRunProductModel product in model.ProductionRunProducts
                             .Where(x => x.ProductionState?.Code != ProductionState.FinishedCode))
                {
                    product.ProductionState = finishedState;
                }

                ProductionRunSupplyStatus finishedSupplyStatus = supplyStatuses.First(x => x.Code == ProductionRunSupplyStatus.FinishedCode);
                // Only supplies that the model reports as operational are changed; the others keep
                // their status and next flag.
                foreach (ProductionRunSupplyModel supply in model.ProductionRunSupplies.Where(x => x.IsOperational))
                {
                    supply.IsNext = false;
                    supply.ProductionRunSupplyStatus = finishedSupplyStatus;
                }

                ProductionRun run = model.GetEntity();
                // The status navigation is cleared so that the loaded in-progress status object is
                // not left beside the finished id. The end time comes from the local clock, like
                // the other timestamps here.
                run.ProductionRunStatusId = ProductionRunStatus.FinishedId;
                run.ProductionRunStatus = null;
                run.EndDateTime = DateTime.Now;
            });
        }

        #endregion

        #region Supplies

        /// <summary>
        /// Adds the supply as waiting, after the run's other supplies.
        /// </summary>
        public async Task AddSupplyAsync(Guid productionRunId, ProductionRunSupply productionRunSupply)
        {
            await RunChangeAsync(productionRunId, async model =>
            {
                List<ProductionRunSupplyStatus> supplyStatuses = await _productionRunSupplyStatusRepository.GetAllAsync();

                // Whatever the caller set for the run, the batch links and the next flag is
                // overwritten: a new supply belongs to this run, has no batches and is not next.
                productionRunSupply.ProductionRunId = productionRunId;
                productionRunSupply.ProductionRunSupplyBatches = [];
                productionRunSupply.IsNext = false;
                // The new supply goes last: with sort orders 1, 2 and 5 it gets 6, and in a run
                // without supplies it gets 1.
                productionRunSupply.SortOrder = model.ProductionRunSupplies.Count == 0
                    ? 1
                    : model.ProductionRunSupplies.Max(x => x.SortOrder) + 1;

                // The supply enters the model waiting; the graph save gives it an Id when it has
                // none and inserts its row.
                var supply = new ProductionRunSupplyModel(productionRunSupply, model)
                {
                    ProductionRunSupplyStatus = supplyStatuses.First(x => x.Code == ProductionRunSupplyStatus.WaitingCode)
                };
                model.ProductionRunSupplies.Add(supply);
            });
        }

        /// <summary>
        /// Only a waiting supply that no batch has used can be removed.
        /// </summary>
        public async Task RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
        {
            await RunChangeAsync(productionRunId, model =>
            {
                ProductionRunSupplyModel supply = FindSupply(model, productionRunSupplyId);

                // A supply counts as used once it has any batch link, even one without quantity; a
                // supply with no status also fails the waiting check.
                if (supply.ProductionRunSupplyStatus?.Code != ProductionRunSupplyStatus.WaitingCode ||
                    supply.ProductionRunSupplyBatches.Count > 0)
                {
                    throw new InvalidOperationException("Só é possível remover um fornecimento em espera.");
                }

                // Removing it from the model is enough: the graph save deletes stored supply rows
                // that are no longer in the run's list.
                model.ProductionRunSupplies.Remove(supply);
                return Task.CompletedTask;
            });
        }

        public async Task MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId)
        {
            // A direction of -1 moves the supply one place earlier in the order;
            // MoveSupplyDownAsync passes 1 to move it one place later.
            await MoveSupplyAsync(productionRunId, productionRunSupplyId, -1);
        }

        public async Task MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId)
        {
            await MoveSupplyAsync(productionRunId, productionRunSupplyId, 1);
        }

        /// <summary>
        /// Swaps the supply with its neighbour in the run's order; the order is renumbered from 1
        /// first, so equal sort orders cannot block the move. At either end nothing changes.
        /// </summary>
        private async Task MoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId, int direction)
        {
            await RunChangeAsync(productionRunId, model =>
            {
                // OrderBy is stable, so supplies with equal sort orders keep their current
                // relative order when they are renumbered.
                List<ProductionRunSupplyModel> ordered = model.ProductionRunSupplies
                    .OrderBy(x => x.SortOrder)
                    .ToList();

                // The renumbering is saved even when no swap follows. Example: orders 1, 1 and 3
                // become 1, 2 and 3; moving the second supply up then gives 2, 1 and 3.
                for (int i = 0; i < ordered.Count; i++)
                {
                    ordered[i].SortOrder = i + 1;
                }

                int index = ordered.FindIndex(x => x.Id == productionRunSupplyId);
                // A supply id that is not in this run throws, and the renumbering is rolled back
                // with the rest of the change.
                if (index < 0)
                {
                    throw new Exception("Fornecimento não encontrado");
                }

                // At the first or last position the neighbour index falls outside the list and
                // nothing is swapped, though the renumbering is still saved.
                int other = index + direction;
                if (other >= 0 && other < ordered.Count)
                {
                    (ordered[index].SortOrder, ordered[other].SortOrder) = (ordered[other].SortOrder, ordered[index].SortOrder);
                }

                return Task.CompletedTask;
            });
        }

        #endregion

        #region Products

        /// <summary>
        /// Adds the product as pending; it is linked to batches when it starts.
        /// </summary>
        public async Task AddProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct)
        {
            await RunChangeAsync(productionRunId, async model =>
            {
                List<ProductionState> productionStates = await _productionStateRepository.GetAllAsync();

                // The new product is tied to this run and starts without batch links; StartProduct
                // adds them when the product is started.
                productionRunProduct.ProductionRunId = productionRunId;
                productionRunProduct.ProductionRunProductBatches = [];

                // Pending state; the graph save gives the product an Id when the caller left none.
                var product = new ProductionRunProductModel(productionRunProduct, model)
                {
                    ProductionState = productionStates.First(x => x.Code == ProductionState.PendingCode)
                };
                model.ProductionRunProducts.Add(product);
            });
        }

        /// <summary>
        /// Writes what can be edited on a product of the run: what is packed, on which lanes and
        /// zones, the plan and the best before date. Quantities, state and batch links stay.
        /// </summary>
        public async Task UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct)
        {
            await RunChangeAsync(productionRunId, model =>
            {
                // The product is found by the Id the caller gives; only the fields listed below
                // are copied onto the loaded entity, so every other field keeps its stored value.
                ProductionRunProduct stored = FindProduct(model, productionRunProduct.Id ?? Guid.Empty).GetEntity();

                // A navigation that is set wins over the plain id: when Product is given, its Id
                // is stored even if ProductId says otherwise. The same holds for the BOM and both
                // packagings.
                stored.ProductId = productionRunProduct.Product?.Id ?? productionRunProduct.ProductId;
                stored.BOMId = productionRunProduct.BOM?.Id ?? productionRunProduct.BOMId;
                stored.ProductPackagingId = productionRunProduct.ProductPackaging?.Id ?? productionRunProduct.ProductPackagingId;
                stored.NextProductPackagingId = productionRunProduct.NextProductPackaging?.Id ?? productionRunProduct.NextProductPackagingId;
                // These fields are copied as given, so a null from the caller clears the stored
                // value.
                stored.ProductionOrderDocumentId = productionRunProduct.ProductionOrderDocumentId;
                stored.MobaId = productionRunProduct.MobaId;
                stored.PlannedQuantity = productionRunProduct.PlannedQuantity;
                stored.BestBeforeDate = productionRunProduct.BestBeforeDate;
                // Lanes and zones are stored as strings; changing them does not relink the
                // product's batches, which happens only in StartProduct.
                stored.LanesStr = productionRunProduct.LanesStr;
                stored.ZonesStr = productionRunProduct.ZonesStr;

                return Task.CompletedTask;
            });
        }

        public async Task StartProductAsync(Guid productionRunId, Guid productionRunProductId)
        {
            await RunChangeAsync(productionRunId, async model =>
            {
                // The state list is read per call so that StartProduct can match the in-progress
                // code.
                List<ProductionState> productionStates = await _productionStateRepository.GetAllAsync();
                StartProduct(model, FindProduct(model, productionRunProductId), productionStates);
            });
        }

        /// <summary>
        /// Starts every product that is not in progress or finished.
        /// </summary>
        public async Task StartAllProductsAsync(Guid productionRunId)
        {
            await RunChangeAsync(productionRunId, async model =>
            {
                List<ProductionState> productionStates = await _productionStateRepository.GetAllAsync();

                // A product without a state counts as not started and is started too. The list is
                // taken before the loop, so the set of products is fixed before any state changes.
                foreach (ProductionRunProductModel product in model.ProductionRunProducts
                             .Where(x => x.ProductionState?.Code is not (ProductionState.InProgressCode or ProductionState.FinishedCode))
                             .ToList())
                {
                    StartProduct(model, product, productionStates);
                }
            });
        }

        public async Task PauseProductAsync(Guid productionRunId, Guid productionRunProductId)
        {
            // Pausing changes only the state; batch links, quantities and boxes stay.
            await SetProductStateAsync(productionRunId, productionRunProductId, ProductionState.PausedCode);
        }

        public async Task FinishProductAsync(Guid productionRunId, Guid productionRunProductId)
        {
            // Finishing one product changes only its state; its batches stay open.
            await SetProductStateAsync(productionRunId, productionRunProductId, ProductionState.FinishedCode);
        }

        /// <summary>
        /// Only a product that has packed nothing (no quantity and no boxes) can be removed.
        /// </summary>
        public async Task RemoveProductAsync(Guid productionRunId, Guid productionRunProductId)
        {
            await RunChangeAsync(productionRunId, model =>
            {
                ProductionRunProductModel product = FindProduct(model, productionRunProductId);

                // Any recorded output blocks removal: a quantity or reported quantity on the
                // product or on any of its batch links, or any box on a link.
                if (product.Quantity > 0 || product.GetEntity().ReportedQuantity > 0 ||
                    product.ProductionRunProductBatches.Any(x => x.Quantity > 0 || x.ReportedQuantity > 0 || x.ProductionRunBoxes.Count > 0))
                {
                    throw new InvalidOperationException("Não é possível remover um produto com produção registada.");
                }

                // The graph save deletes the product's stored row, since it is no longer in the
                // run's list.
                model.ProductionRunProducts.Remove(product);
                return Task.CompletedTask;
            });
        }

        private async Task SetProductStateAsync(Guid productionRunId, Guid productionRunProductId, string productionStateCode)
        {
            await RunChangeAsync(productionRunId, async model =>
            {
                List<ProductionState> productionStates = await _productionStateRepository.GetAllAsync();
                // First throws when the state code is not configured; the product's batch links
                // are left as they are.
                FindProduct(model, productionRunProductId).ProductionState = productionStates.First(x => x.Code == productionStateCode);
            });
        }

        /// <summary>
        /// Puts the product in progress and links it to each active batch that serves any of its
        /// lanes, with the lanes that batch answers for.
        /// </summary>
        private static void StartProduct(ProductionRunModel model, ProductionRunProductModel product, List<ProductionState> productionStates)
        {
            // The start date is set only on the first start, so resuming a paused product keeps
            // its original start time.
            product.ProductionState = productionStates.First(x => x.Code == ProductionState.InProgressCode);
            product.GetEntity().StartDate ??= DateTime.Now;

            // Only active batches are linked; batches already closed get no new product links.
            foreach (ProductionBatchModel batch in model.ActiveProductionBatches)
            {
                // The lanes that the batch currently serves, gathered into one set from all of its
                // current partitions.
                HashSet<int> batchLanes = model.GetCurrentPartitionsForBatch(batch)
                    .SelectMany(x => x.Lanes)
                    .ToHashSet();

                // Example: product lanes 3, 1, 2 and batch lanes 2, 3, 4 give the scope "2,3",
                // sorted and without repeats.
                List<int> lanes = product.Lanes.Where(batchLanes.Contains).Distinct().OrderBy(x => x).ToList();

                // A batch that shares no lane with the product is skipped, and so is a batch
                // already linked, so starting again after a pause only links batches that are new
                // since then.
                if (lanes.Count == 0 || product.ProductionRunProductBatches.Any(x => x.ProductionBatchId == batch.Id))
                {
                    continue;
                }

                // The link has no Id yet; the graph save gives it one and inserts it under the
                // product.
                product.ProductionRunProductBatches.Add(new ProductionRunProductBatchModel(
                    new ProductionRunProductBatch
                    {
                        ProductionBatchId = batch.Id,
                        ScopeLanesStr = string.Join(',', lanes)
                    },
                    product));
            }
        }

        #endregion

        #region Replenishments

        /// <summary>
        /// Moves the quantity of the stock level to the run's location with a stock movement (MS)
        /// document; the handling unit moves with it.
        /// </summary>
        public async Task AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity)
        {
            // The run is loaded without its graph, as only its status, grader and locations are
            // needed here.
            ProductionRun run = await FindRunAsync(productionRunId);
            EnsureRunAcceptsOperationalChanges(run);

            // The run's origin location is where replenishments go, and where
            // ReturnAllReplenishmentsAsync later takes them back from.
            if (run.OriginLocationId == null)
            {
                throw new InvalidOperationException("A produção não tem local de origem definido.");
            }

            // No gate and no graph save: the move is a stock document, and the run itself is not
            // written.
            await MoveStockAsync(run, stockLevelReference, quantity, run.OriginLocationId.Value);
        }

        /// <summary>
        /// Moves the quantity of the stock level at the run's location to destinationLocationId.
        /// </summary>
        public async Task ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId)
        {
            // Unlike adding, returning does not check the run's status; the run is read for its
            // grader's series.
            ProductionRun run = await FindRunAsync(productionRunId);

            await MoveStockAsync(run, stockLevelReference, quantity, destinationLocationId);
        }

        /// <summary>
        /// Returns every stock level at the run's location to the location it last came from, as
        /// read from its stock history. A stock level whose origin cannot be found is left where it
        /// is.
        /// </summary>
        public async Task ReturnAllReplenishmentsAsync(Guid productionRunId)
        {
            ProductionRun run = await FindRunAsync(productionRunId);

            // A run without an origin location holds no replenishments, so nothing is returned.
            if (run.OriginLocationId == null)
            {
                return;
            }

            // Every stock level found at this location is returned, whichever replenishment
            // brought it.
            Guid runLocationId = run.OriginLocationId.Value;

            // Virtual stock is included and negative levels are left out; with useOperationalUom
            // false the level's Quantity is passed to the move as it is read.
            List<StockLevel> stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
            {
                LocationIds = [runLocationId],
                IncludeVirtual = true
            }, includeNegative: false, useOperationalUom: false);

            foreach (StockLevel stockLevel in stockLevels)
            {
                // The history of that exact stock: the same product, the same handling unit when
                // the level has one, and the same lot.
                List<StockMovement> history = await _inventoryService.GetStockHistoryAsync(new InventoryFilter
                {
                    ProductIds = [stockLevel.Product.Id!.Value],
                    HandlingUnitIds = stockLevel.HandlingUnit?.Id is { } handlingUnitId ? [handlingUnitId] : null,
                    LotId = stockLevel.Lot?.Id,
                    IncludeVirtual = true
                });

                // The last outbound movement at another location, in the order the history is
                // returned, is taken as the place this stock came from.
                StockMovement? previous = history.LastOrDefault(m => m.LocationId != runLocationId &&
                                                                     m.Direction == StockMovementDirection.Out);
                if (previous == null)
                {
                    continue;
                }

                // The whole quantity of the level goes back, each level in its own document; when
                // one move fails, the levels moved before it stay moved.
                await MoveStockAsync(run, StockLevelReference.FromStockLevel(stockLevel), stockLevel.Quantity, previous.LocationId);
            }
        }

        /// <summary>
        /// One MS document in the series of the grader's main production terminal.
        /// </summary>
        private async Task MoveStockAsync(ProductionRun run, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId)
        {
            // Zero or negative quantities are refused before any document is built.
            if (quantity <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(quantity), "A quantidade tem de ser positiva.");
            }

            // The same series that the run's batches and their documents use.
            Series series = await GetProductionSeriesAsync(run);

            // keepHandlingUnit true keeps the stock on its handling unit at the destination.
            Document document = await _stockMovementHelperService.CreateMSDocumentAsync(
                series,
                stockLevelReference,
                quantity,
                destinationLocationId,
                keepHandlingUnit: true);

            await _documentService.SaveDocumentAsync(document);
        }

        #endregion

        #region Boxes and pallets

        /// <summary>
        /// Records a box labelled by the grader: the run is the grader's run in progress, the batch
        /// is found by its code and the product by the GTIN. Returns the run's id.
        /// </summary>
        public async Task<Guid> ReportBoxLabeledAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
        {
            // The grader overload finds the run through the in-progress lookup, so no separate
            // status check is needed; labelling alone raises only the reported quantity.
            return await BoxChangeAsync(eggGraderId, productionBatchCode, gtin, async (model, productBatch) =>
            {
                await RecordBoxAsync(productBatch, gtin, boxCode, labeled: true, confirmed: false, isManual: false);
                return model.Id!.Value;
            });
        }

        /// <summary>
        /// Records a box the grader confirmed (closed and passed); a box not yet labelled is
        /// labelled at the same time. Returns the run's id.
        /// </summary>
        public async Task<Guid> ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
        {
            return await BoxChangeAsync(eggGraderId, productionBatchCode, gtin, async (model, productBatch) =>
            {
                // With confirmed true, an unlabelled box is labelled in the same call, so a
                // confirmation without a prior label raises both counts by one.
                await RecordBoxAsync(productBatch, gtin, boxCode, labeled: true, confirmed: true, isManual: false);
                return model.Id!.Value;
            });
        }

        /// <summary>
        /// A box packed by hand: a new code, labelled and confirmed at once. Returns the code.
        /// </summary>
        public async Task<string> ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin)
        {
            return await BoxChangeAsync(productionRunId, productionBatchId, gtin, async (model, productBatch) =>
            {
                // The code is generated here from the batch's box count, and the box is recorded
                // as manual.
                string boxCode = NextBoxCode(productBatch);
                await RecordBoxAsync(productBatch, gtin, boxCode, labeled: true, confirmed: true, isManual: true);
                return boxCode;
            });
        }

        /// <summary>
        /// Labels printed ahead of packing: quantity new codes, recorded as labelled. Returns the
        /// codes.
        /// </summary>
        public async Task<List<string>> PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin, int quantity)
        {
            return await BoxChangeAsync(productionRunId, productionBatchId, gtin, async (model, productBatch) =>
            {
                List<string> boxCodes = [];
                // Each RecordBoxAsync adds the new box to the model, so the next NextBoxCode
                // counts it. Example: with 10 boxes on the batch, quantity 3 gives numbers 00011,
                // 00012 and 00013. A quantity of zero or less records no box.
                for (int i = 0; i < quantity; i++)
                {
                    string boxCode = NextBoxCode(productBatch);
                    await RecordBoxAsync(productBatch, gtin, boxCode, labeled: true, confirmed: false, isManual: true);
                    boxCodes.Add(boxCode);
                }

                return boxCodes;
            });
        }

        /// <summary>
        /// Does what the grader does when it labels a box, with a new code. Returns the code.
        /// </summary>
        public async Task<string> ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
        {
            return await BoxChangeAsync(productionRunId, productionBatchId, gtin, async (model, productBatch) =>
            {
                string boxCode = NextBoxCode(productBatch);
                // Unlike ReportBoxLabeledAsync, the code is generated here, but the box is still
                // recorded as not manual.
                await RecordBoxAsync(productBatch, gtin, boxCode, labeled: true, confirmed: false, isManual: false);
                return boxCode;
            });
        }

        /// <summary>
        /// Does what the grader does when it confirms a box: the oldest labelled box not yet
        /// confirmed, or a new one when there is none. Returns the box's code.
        /// </summary>
        public async Task<string> ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
        {
            return await BoxChangeAsync(productionRunId, productionBatchId, gtin, async (model, productBatch) =>
            {
                // Only boxes of this GTIN on this product link are considered, and the one
                // labelled earliest is confirmed first.
                string boxCode = productBatch.ProductionRunBoxes
                    .Select(x => x.GetEntity())
                    .Where(x => x.Gtin == gtin && x.LabeledAt != null && x.ConfirmedAt == null)
                    .OrderBy(x => x.LabeledAt)
                    .Select(x => x.BoxCode)
                    .FirstOrDefault() ?? NextBoxCode(productBatch);

                await RecordBoxAsync(productBatch, gtin, boxCode, labeled: true, confirmed: true, isManual: false);
                return boxCode;
            });
        }

        /// <summary>
        /// Puts quantity of the run product on a new pallet: a handling unit (SSCC when the company
        /// has a GS1 prefix, otherwise a licence plate) and a finished product line in the batch's
        /// production document that places it at the run's destination. Returns the pallet's id.
        /// </summary>
        public async Task<Guid> ConfirmPalletAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunProductId, decimal quantity)
        {
            // Checked before the gate is taken, so a bad quantity does not wait for other changes.
            if (quantity <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(quantity), "A quantidade tem de ser positiva.");
            }

            // The gate is held until the document is saved, so pallet confirmations in this
            // process add their lines one after another.
            await _saveGate.WaitAsync();
            try
            {
                // The full graph is loaded only to find the batch and the product; the run graph
                // itself is not saved here.
                ProductionRunModel model = new(await FindRunAsync(productionRunId, ProductionRunUtil.Includes));
                EnsureRunAcceptsOperationalChanges(model.GetEntity());

                ProductionBatchModel batch = FindBatch(model, productionBatchId);
                ProductionRunProductModel product = FindProduct(model, productionRunProductId);

                if (model.GetEntity().DestinationLocationId == null)
                {
                    throw new InvalidOperationException("A produção não tem local de destino definido.");
                }

                // The pallet line goes into the batch's own production document, which has to
                // exist already.
                DocumentModel document = await GetProductionBatchDocumentAsync(batch);

                Company company = await _companyService.GetAsync()
                    ?? throw new InvalidOperationException("Empresa não configurada.");
                HandlingUnitType palletType = (await _handlingUnitTypeService.GetAllAsync())
                    .FirstOrDefault(x => x.Code == HandlingUnitType.PalletCode)
                    ?? throw new InvalidOperationException("Tipo de volume palete não configurado.");

                // The handling unit is made from the document, the company and the pallet type;
                // when that fails, its errors are joined into one exception message.
                Result<HandlingUnit> handlingUnitResult = await DocumentUtil.TryCreateHandlingUnitAsync(
                    document, company, palletType.Id!.Value, _sequenceCounterService, _handlingUnitService);
                if (!handlingUnitResult.Ok)
                {
                    throw new InvalidOperationException(string.Join(" ", handlingUnitResult.Errors));
                }

                HandlingUnit pallet = handlingUnitResult.Value!;
                // The product's unit is required, since both the line and its allocation are
                // stated in it.
                Product productEntity = await _productService.FindByIdAsync(product.ProductId!.Value)
                    ?? throw new ProductNotFoundException();
                Guid uomId = productEntity.UOMId ?? throw new InvalidOperationException("Produto sem unidade.");

                Document documentEntity = document.GetEntity();
                documentEntity.DocumentLines ??= [];
                documentEntity.DocumentLines.Add(new DocumentLine
                {
                    DocumentLineType = DocumentLineType.FinishedProduct,
                    LineNumber = documentEntity.DocumentLines.Count == 0 ? 1 : documentEntity.DocumentLines.Max(x => x.LineNumber) + 1,
                    ProductId = product.ProductId,
                    ProductPackagingId = product.ProductPackagingId,
                    BOMId = product.BOMId,
                    Quantity = quantity,
                    UOMId = uomId,
                    DocumentLineAllocations =
                    [
                        new DocumentLineAllocation
                        {
                            // The allocation ties the quantity to the batch and places it on the
                            // new pallet at the run's destination location.
                            ProductId = product.ProductId,
                            ProductPackagingId = product.ProductPackagingId,
                            ProductionBatchId = batch.Id,
                            Quantity = quantity,
                            UOMId = uomId,
                            DestinationLocationId = model.GetEntity().DestinationLocationId,
                            DestinationHandlingUnitId = pallet.Id
                        }
                    ]
                });

                await _documentService.SaveDocumentAsync(documentEntity);
                // Raised inside the gate, after the document has been saved.
                await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));

                return pallet.Id!.Value;
            }
            finally
            {
                _saveGate.Release();
            }
        }

        /// <summary>
        /// Box changes from the grader name the batch by its code and use the grader's run in
        /// progress; the rows are written by RecordBoxAsync inside the change, never through a
        /// graph save.
        /// </summary>
        private async Task<T> BoxChangeAsync<T>(Guid eggGraderId, string productionBatchCode, string gtin,
            Func<ProductionRunModel, ProductionRunProductBatchModel, Task<T>> change)
        {
            await _saveGate.WaitAsync();
            try
            {
                ProductionRun run = await FindUnfinishedByEggGraderIdAsync(eggGraderId, ProductionRunUtil.Includes)
                    ?? throw new ProductionRunNotFoundException("Nenhuma produção em curso na classificadora.");
                ProductionRunModel model = new(run);

                // The code is looked up among all of the run's batches, closed ones included.
                ProductionBatchModel batch = model.ProductionBatches.FirstOrDefault(x => x.BatchCode == productionBatchCode)
                    ?? throw new ProductionBatchNotFoundException($"Lote de produção {productionBatchCode} não encontrado.");

                // The change gets the product link for the GTIN; a missing link throws before the
                // change runs, and an exception from the change skips the event.
                T result = await change(model, FindProductBatchByGtin(batch, gtin));
                await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<ProductionRun, Guid>(run.Id!.Value));
                return result;
            }
            finally
            {
                _saveGate.Release();
            }
        }

        /// <summary>
        /// Does the same as the grader overload, but the run and the batch are given by id, so the
        /// run's in-progress status is checked explicitly.
        /// </summary>
        private async Task<T> BoxChangeAsync<T>(Guid productionRunId, Guid productionBatchId, string gtin,
            Func<ProductionRunModel, ProductionRunProductBatchModel, Task<T>> change)
        {
            await _saveGate.WaitAsync();
            try
            {
                ProductionRunModel model = new(await FindRunAsync(productionRunId, ProductionRunUtil.Includes));
                EnsureRunAcceptsOperationalChanges(model.GetEntity());

                T result = await change(model, FindProductBatchByGtin(FindBatch(model, productionBatchId), gtin));
                await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
                return result;
            }
            finally
            {
                _saveGate.Release();
            }
        }

        /// <summary>
        /// The batch's product link whose product packaging (or, lacking one, product) has the GTIN.
        /// </summary>
        private static ProductionRunProductBatchModel FindProductBatchByGtin(ProductionBatchModel batch, string gtin)
        {
            // Example: when a product's packaging GTIN is blank, the product's own GTIN is
            // compared; when the packaging has one, the product's GTIN is ignored. The first
            // matching link is taken.
            return batch.ProductionRunProductBatches.FirstOrDefault(x =>
                       (string.IsNullOrWhiteSpace(x.ProductionRunProduct.ProductPackaging?.GTIN)
                           ? x.ProductionRunProduct.Product?.GTIN
                           : x.ProductionRunProduct.ProductPackaging!.GTIN) == gtin)
                   ?? throw new ProductionRunProductNotFoundException($"Nenhum produto do lote com o GTIN {gtin}.");
        }

        /// <summary>
        /// Box codes are the batch code followed by a five-digit number, counted over all boxes of
        /// the batch.
        /// </summary>
        private static string NextBoxCode(ProductionRunProductBatchModel productBatch)
        {
            // The link must carry its batch; the count covers every product link of that batch, so
            // all products of the batch share one numbering.
            ProductionBatchModel batch = productBatch.ProductionBatch
                ?? throw new ProductionBatchNotFoundException();

            int count = batch.ProductionRunProductBatches.Sum(x => x.ProductionRunBoxes.Count);
            // Example: with 41 boxes already on the batch, the next code is the batch code
            // followed by 00042; past 99999 the number grows beyond five digits.
            return $"{batch.BatchCode}{count + 1:D5}";
        }

        /// <summary>
        /// Creates the box or moves it on: labelling counts it in the reported quantity, confirming
        /// in the packed quantity, each once. The box, the product link and the product rows are
        /// written.
        /// </summary>
        private async Task RecordBoxAsync(ProductionRunProductBatchModel productBatch, string gtin, string boxCode,
            bool labeled, bool confirmed, bool isManual)
        {
            // The link and the product counters move together, always by the same amount.
            ProductionRunProductBatch productBatchEntity = productBatch.GetEntity();
            ProductionRunProduct productEntity = productBatch.ProductionRunProduct.GetEntity();
            DateTime now = DateTime.Now;

            // The box is looked up by its code on this product link only.
            ProductionRunBox? box = productBatch.ProductionRunBoxes
                .Select(x => x.GetEntity())
                .FirstOrDefault(x => x.BoxCode == boxCode);

            bool isNew = box == null;
            // A new box takes the link's id, the GTIN and the manual flag; for an existing box
            // these stay as they were first recorded.
            box ??= new ProductionRunBox
            {
                ProductionRunProductBatchId = productBatchEntity.Id,
                Gtin = gtin,
                BoxCode = boxCode,
                IsManual = isManual
            };

            // The timestamps keep each count to once per box. Example: a label, then a
            // confirmation, raise the reported quantity by 1 and the quantity by 1; confirming the
            // same code again adds nothing, though the rows are still written.
            if (labeled && box.LabeledAt == null)
            {
                box.LabeledAt = now;
                productBatchEntity.ReportedQuantity += 1;
                productEntity.ReportedQuantity += 1;
            }

            if (confirmed && box.ConfirmedAt == null)
            {
                box.ConfirmedAt = now;
                productBatchEntity.Quantity += 1;
                productEntity.Quantity += 1;
            }

            // The box, link and product writes share one transaction unless the caller already has
            // one open.
            IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;

            try
            {
                if (isNew)
                {
                    // The stored box is added to the model, so code generation later in the same
                    // call counts it.
                    box = await _productionRunBoxRepository.AddAsync(box);
                    productBatch.ProductionRunBoxes.Add(new ProductionRunBoxModel(box, productBatch));
                }
                else
                {
                    // RowOf writes only each row's own columns, not the navigations the loaded
                    // graph carries.
                    await _productionRunBoxRepository.UpdateAsync(RowOf(box));
                }

                await _productionRunProductBatchRepository.UpdateAsync(RowOf(productBatchEntity));
                await _productionRunProductRepository.UpdateAsync(RowOf(productEntity));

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
            finally
            {
                transaction?.Dispose();
            }
        }

        #endregion

        #region Batches

        public async Task ChangeBatchTradeLotCodeAsync(Guid productionRunId, Guid productionBatchId, string newTradeLotCode)
        {
            if (string.IsNullOrWhiteSpace(newTradeLotCode))
            {
                throw new ArgumentException("Código de lote comercial inválido.", nameof(newTradeLotCode));
            }

            // The code is trimmed before it is stored; blank or whitespace-only codes are refused
            // above.
            await BatchChangeAsync(productionRunId, productionBatchId, batch => batch.TradeLotCode = newTradeLotCode.Trim());
        }

        public async Task SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool value)
        {
            // The flag can be set or cleared; nothing else on the batch changes.
            await BatchChangeAsync(productionRunId, productionBatchId, batch => batch.IsAwaitingConfirmation = value);
        }

        public async Task ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId)
        {
            // One of the two confirmations EnsureBatchCanBeClosed asks for; the other is set by
            // ConfirmBatchByproductsAsync.
            await BatchChangeAsync(productionRunId, productionBatchId, batch => batch.FinishedGoodsConfirmed = true);
        }

        public async Task ConfirmBatchByproductsAsync(Guid productionRunId, Guid productionBatchId)
        {
            await BatchChangeAsync(productionRunId, productionBatchId, batch => batch.ByproductsConfirmed = true);
        }

        /// <summary>
        /// Records the cracked and dirty eggs of the supply in the batch and marks that part
        /// confirmed.
        /// </summary>
        public async Task ConfirmSupplyBatchAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity)
        {
            // Zero is allowed for either quantity; only negative values are refused.
            if (crackedQuantity < 0 || dirtyQuantity < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(crackedQuantity), "As quantidades não podem ser negativas.");
            }

            await _saveGate.WaitAsync();
            try
            {
                ProductionRun run = await FindRunAsync(productionRunId);
                EnsureRunAcceptsOperationalChanges(run);

                // The supply link is read directly from its repository and has to belong to the
                // named batch.
                ProductionRunSupplyBatch supplyBatch = await _productionRunSupplyBatchRepository.FindByIdAsync(productionRunSupplyBatchId)
                    ?? throw new Exception("Fornecimento do lote não encontrado");

                if (supplyBatch.ProductionBatchId != productionBatchId)
                {
                    throw new Exception("O fornecimento não pertence ao lote indicado");
                }

                // The quantities replace any earlier ones, so confirming again overwrites them;
                // the part then counts as confirmed for EnsureBatchCanBeClosed.
                supplyBatch.CrackedQuantity = crackedQuantity;
                supplyBatch.DirtyQuantity = dirtyQuantity;
                supplyBatch.IsConfirmed = true;
                await _productionRunSupplyBatchRepository.UpdateAsync(supplyBatch);
            }
            finally
            {
                _saveGate.Release();
            }

            // Raised after the gate is released; an exception above skips it.
            await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        /// <summary>
        /// Ends the batch: with production recorded, every supply part must be confirmed and both
        /// finished goods and byproducts confirmed. The consumables are worked out and the batch's
        /// production document is confirmed.
        /// </summary>
        public async Task FinishBatchAsync(Guid productionRunId, Guid productionBatchId)
        {
            await RunChangeAsync(productionRunId, async model =>
            {
                ProductionBatchModel batch = FindBatch(model, productionBatchId);

                // A batch that is already closed is refused rather than closed again.
                if (!batch.IsActive)
                {
                    throw new InvalidOperationException("O lote de produção já está terminado.");
                }

                EnsureBatchCanBeClosed(batch);
                // Runs inside RunChangeAsync, so the batch's end time is saved with the run graph,
                // while CloseBatchAsync saves the document itself.
                await CloseBatchAsync(model, batch, await _documentStatusService.GetAllAsync());
            });
        }

        /// <summary>
        /// The run is loaded only to check its status, and the batch row alone is read, changed and
        /// written; no graph save takes place.
        /// </summary>
        private async Task BatchChangeAsync(Guid productionRunId, Guid productionBatchId, Action<ProductionBatch> change)
        {
            await _saveGate.WaitAsync();
            try
            {
                ProductionRun run = await FindRunAsync(productionRunId);
                EnsureRunAcceptsOperationalChanges(run);

                ProductionBatch batch = await _productionBatchRepository.FindByIdAsync(productionBatchId)
                    ?? throw new ProductionBatchNotFoundException();

                // A batch id of another run is reported as not found in this one.
                if (batch.ProductionRunId != productionRunId)
                {
                    throw new ProductionBatchNotFoundException("O lote não pertence à produção indicada.");
                }

                change(batch);
                await _productionBatchRepository.UpdateAsync(batch);
            }
            finally
            {
                _saveGate.Release();
            }

            await _entityEventStore.RaiseBestEffort(new EntityUpdatedEvent<ProductionRun, Guid>(productionRunId));
        }

        /// <summary>
        /// A batch with production recorded closes only when every supply part is confirmed and
        /// both byproducts and finished goods are confirmed.
        /// </summary>
        private static void EnsureBatchCanBeClosed(ProductionBatchModel batch)
        {
            // A batch with no output on either the supply or the product side closes without any
            // confirmation.
            if (!batch.HasAnyProductionRunSupplyBatchWithOutput && !batch.HasAnyProductionRunProductBatchWithOutput)
            {
                return;
            }

            if (!batch.AreAllSupplyBatchesConfirmed)
            {
                throw new Exception("Existem fornecimentos do lote por confirmar");
            }

            // Both confirmations are needed; either one missing throws.
            if (!batch.ByproductsConfirmed || !batch.FinishedGoodsConfirmed)
            {
                throw new Exception("Lote de Produção não confirmado");
            }
        }

        private async Task CloseBatchAsync(ProductionRunModel model, ProductionBatchModel batch, List<DocumentStatus> documentStatuses)
        {
            // The end time is set on the model, which the graph save writes; the document is saved
            // separately below.
            batch.EndDateTime = DateTime.Now;

            DocumentModel document = await GetProductionBatchDocumentAsync(batch);
            // Consumables are worked out at closing from the eggs packed so far and replace any
            // earlier consumable lines.
            await RecalculateConsumables(model, batch, document);

            // First throws when no confirmed document status is configured.
            document.DocumentStatus = documentStatuses.First(ds => ds.Code == DocumentStatus.ConfirmedCode);
            await _documentService.SaveDocumentAsync(document.GetEntity());
        }

        #endregion

        #region Helpers used by the supply activation

        /// <summary>
        /// Operational changes are only accepted while the run is in progress.
        /// </summary>
        private static void EnsureRunAcceptsOperationalChanges(ProductionRun run)
        {
            // Finished and confirmed runs are refused alike.
            if (run.ProductionRunStatusId != ProductionRunStatus.InProgressId)
            {
                throw new InvalidOperationException("A produção não está em curso.");
            }
        }

        /// <summary>
        /// A new batch for the run, numbered by the day's lot counter in the series of the grader's
        /// main production terminal, with the supply's production identity and a new trade lot
        /// code. The batch row and its production document are written at once, so the document
        /// can point at the batch; the run graph save writes the batch again with the rest.
        /// </summary>
        private async Task<ProductionBatchModel> CreateNewProductionBatch(
            ProductionRunModel model,
            ProductionRunSupplyModel supply,
            ITradeLotCodeAlgorithm tradeLotCodeAlgorithm)
        {
            ProductionRun run = model.GetEntity();
            Series series = await GetProductionSeriesAsync(run);
            // The production date is the run's date without its time, and the lot counter is
            // allocated for that day.
            DateTime productionDate = run.Date.Date;
            long sequenceNumber = await _sequenceCounterService.AllocateNextLotNumberAsync(productionDate);

            // The Id is set here so the document can refer to the batch before the graph save.
            // BatchCode example: sequence 7 gives the date as yyMMdd followed by 007; from 1000
            // on, the number takes more than three digits.
            ProductionBatch batch = new()
            {
                Id = Guid.NewGuid(),
                ProductionRunId = run.Id,
                SeriesId = series.Id,
                ProductionDate = productionDate,
                LotSequenceNumber = sequenceNumber,
                BatchCode = $"{productionDate:yyMMdd}{sequenceNumber:D3}",
                StartDateTime = DateTime.Now,
                PackingCenterLocationId = run.PackingCenterLocationId
            };

            // Applied before the row is written, so the document created next reads the batch's
            // lay date.
            await ApplySupplyIdentityAsync(batch, supply, tradeLotCodeAlgorithm);

            // Inserted at once as a row copy; the graph save later finds the Id stored and updates
            // the row.
            await _productionBatchRepository.AddAsync(RowOf(batch));
            await CreateProductionBatchDocumentAsync(run, batch, series);

            ProductionBatchModel batchModel = new(batch, model);
            // Added to the model so that the graph save keeps it; left out of the list, the save
            // would delete the row just inserted.
            model.ProductionBatches.Add(batchModel);
            return batchModel;
        }

        /// <summary>
        /// A batch without output that is kept for the new supply takes the supply's production
        /// identity and a new trade lot code.
        /// </summary>
        private async Task RetargetEmptyProductionBatchAsync(
            ProductionBatchModel productionBatch,
            ProductionRunModel model,
            ProductionRunSupplyModel supply,
            ITradeLotCodeAlgorithm tradeLotCodeAlgorithm)
        {
            // The batch keeps its code and sequence number; only producer data, dates and the
            // trade lot code change.
            await ApplySupplyIdentityAsync(productionBatch.GetEntity(), supply, tradeLotCodeAlgorithm);
        }

        private static async Task ApplySupplyIdentityAsync(ProductionBatch batch, ProductionRunSupplyModel supply, ITradeLotCodeAlgorithm tradeLotCodeAlgorithm)
        {
            // A supply without a producer site throws before anything is assigned, so the batch is
            // left unchanged.
            EggProducerSite eggProducerSite = supply.EggProducerSite
                ?? throw new InvalidOperationException("O fornecimento não tem produtor definido.");

            batch.EggProductionSystem = supply.EggProductionSystem;
            // Both the navigation and its id are set so they agree; a supply without a production
            // system clears both.
            batch.EggProductionSystemId = supply.EggProductionSystem?.Id;
            batch.EggProducerCode = supply.GetEntity().EggProducerCode;
            batch.LayDate = supply.LayDate;
            batch.BestBeforeDate = supply.BestBeforeDate;
            // The trade lot code is made from the producer site and the batch's production date by
            // the algorithm the caller passes.
            batch.TradeLotCode = await tradeLotCodeAlgorithm.GenerateAsync(new TradeLotGenerationContext
            {
                EggProducerSite = eggProducerSite,
                ProductionDate = batch.ProductionDate
            });
        }

        /// <summary>
        /// The batch's production document: of the document type whose operation is production, in
        /// that type's initial status, for the run's grader and locations. It names its batch, not
        /// the run: a run holds at most one live document of each type (its reconciliation).
        /// </summary>
        private async Task CreateProductionBatchDocumentAsync(ProductionRun run, ProductionBatch batch, Series series)
        {
            // The first document type whose operation is production is used.
            DocumentType documentType = (await _documentTypeService.GetAllAsync())
                .FirstOrDefault(x => x.OperationTypeCode == OperationTypeCode.Production)
                ?? throw new InvalidOperationException("Tipo de documento de produção não configurado.");

            // The initial status comes from the type's status mappings; the first one marked
            // initial is used.
            DocumentTypeDocumentStatusMapping initialStatus = (await _documentTypeDocumentStatusMappingService
                    .GetByDocumentTypeIdAsync(documentType.Id!.Value))
                .FirstOrDefault(x => x.IsInitial)
                ?? throw new InvalidOperationException("Estado inicial do documento de produção não configurado.");

            // The document starts without lines: pallets add finished product lines and closing
            // the batch adds consumable lines.
            await _documentService.SaveDocumentAsync(new Document
            {
                DocumentTypeId = documentType.Id,
                DocumentStatusId = initialStatus.DocumentStatusId,
                SeriesId = series.Id,
                Date = batch.ProductionDate,
                ProductionDate = batch.ProductionDate,
                LayDate = batch.LayDate,
                ProductionBatchId = batch.Id,
                EggGraderId = run.EggGraderId,
                OriginLocationId = run.OriginLocationId,
                DestinationLocationId = run.DestinationLocationId,
                DocumentLines = []
            });
        }

        private async Task<DocumentModel> GetProductionBatchDocumentAsync(ProductionBatchModel productionBatch)
        {
            // Found through the batch id that the document stored when it was created.
            Document document = await _documentService.FindByProductionBatchIdAsync(productionBatch.Id!.Value, DocumentUtil.DocumentIncludes)
                ?? throw new ProductionBatchDocumentNotFoundException($"Documento de produção do lote {productionBatch.BatchCode} não encontrado.");

            return new DocumentModel(document);
        }

        /// <summary>
        /// Replaces the consumable lines of the batch's production document: each active consumable
        /// of the grader's equipments on the batch's tracks is used at its rate per thousand eggs
        /// packed in the batch (the eggs shared evenly over those tracks), taken from the track's
        /// location.
        /// </summary>
        private async Task RecalculateConsumables(ProductionRunModel model, ProductionBatchModel productionBatch, DocumentModel productionBatchDocument)
        {
            Document document = productionBatchDocument.GetEntity();
            document.DocumentLines ??= [];
            // Old consumable lines are removed first, so recalculating replaces rather than adds.
            // The early returns below come after this, so a batch with no eggs, no tracks or no
            // matching equipment ends with no consumable lines.
            document.DocumentLines.RemoveAll(x => x.DocumentLineType == DocumentLineType.Consumable);

            Guid? eggGraderId = model.GetEntity().EggGraderId;
            // The eggs counted are the egg quantities of every product link of the batch.
            decimal eggs = productionBatch.ProductionRunProductBatches.Sum(x => x.QuantityEggs);
            // The tracks come from the zones of the batch's current partitions, each track once.
            List<int> tracks = model.GetCurrentPartitionsForBatch(productionBatch)
                .SelectMany(x => x.Zones)
                .SelectMany(x => x.Tracks)
                .Distinct()
                .ToList();

            if (eggGraderId == null || eggs <= 0 || tracks.Count == 0)
            {
                return;
            }

            // Example: 3000 eggs over tracks 1 and 2 give 1500 per track; a consumable at 4 per
            // thousand on a track 1 equipment then uses 1500 / 1000 × 4 = 6.
            decimal eggsPerTrack = eggs / tracks.Count;

            // The grader's equipments are loaded with their consumables and kept only when on one
            // of the batch's tracks; two equipments on the same track each use the full share of
            // that track.
            List<EggGraderEquipment> equipments = (await _eggGraderEquipmentRepository.GetByAsync(
                    x => x.EggGraderId, eggGraderId, [nameof(EggGraderEquipment.EggGraderEquipmentConsumables)]))
                .Where(x => tracks.Contains(x.EggGraderTrack))
                .ToList();

            if (equipments.Count == 0)
            {
                return;
            }

            // Each track's virtual location is where its consumables are taken from; a track with
            // none gives allocations without an origin.
            List<Location> trackLocations = await _locationService.GetVirtualForEggGraderAsync(eggGraderId.Value);

            // Numbering continues after the highest remaining line number, or starts at 1 when no
            // lines are left.
            int lineNumber = document.DocumentLines.Count == 0 ? 0 : document.DocumentLines.Max(x => x.LineNumber);

            foreach (EggGraderEquipment equipment in equipments)
            {
                Location? trackLocation = trackLocations.FirstOrDefault(x => x.EggGraderTrackNum == equipment.EggGraderTrack);

                // Only active consumables with a product and a positive rate make lines.
                foreach (EggGraderEquipmentConsumable consumable in (equipment.EggGraderEquipmentConsumables ?? [])
                             .Where(x => x.IsActive && x.ProductId != null && x.RatePerThousandEggs > 0))
                {
                    Product product = await _productService.FindByIdAsync(consumable.ProductId!.Value)
                        ?? throw new ProductNotFoundException();
                    // The consumable's own unit wins, and the product's unit is used when it has
                    // none.
                    Guid? uomId = consumable.UOMId ?? product.UOMId;
                    decimal quantity = eggsPerTrack / 1000m * consumable.RatePerThousandEggs;

                    document.DocumentLines.Add(new DocumentLine
                    {
                        DocumentLineType = DocumentLineType.Consumable,
                        LineNumber = ++lineNumber,
                        ProductId = product.Id,
                        Quantity = quantity,
                        UOMId = uomId,
                        DocumentLineAllocations =
                        [
                            new DocumentLineAllocation
                            {
                                ProductId = product.Id,
                                ProductionBatchId = productionBatch.Id,
                                Quantity = quantity,
                                UOMId = uomId,
                                OriginLocationId = trackLocation?.Id
                            }
                        ]
                    });
                }
            }
        }

        #endregion

        #region Common

        /// <summary>
        /// Loads the run with its whole graph, checks it is in progress, applies the change and
        /// saves the graph, one change at a time.
        /// </summary>
        private async Task RunChangeAsync(Guid productionRunId, Func<ProductionRunModel, Task> change)
        {
            // The gate is not reentrant: calling another gated method from inside change would
            // wait forever. Taking it before the transaction serialises changes, so each one sees
            // the last one saved.
            await _saveGate.WaitAsync();
            try
            {
                IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction == null
                    ? await _dbContext.Database.BeginTransactionAsync()
                    : null;

                try
                {
                    // The run is read inside the gate and the transaction, so the change works on
                    // the latest saved graph.
                    ProductionRun run = await FindRunAsync(productionRunId, ProductionRunUtil.Includes);
                    EnsureRunAcceptsOperationalChanges(run);

                    ProductionRunModel model = new(run);
                    await change(model);
                    // SaveAsync finds this transaction open and leaves the commit or rollback to
                    // this method; an exception from the checks, the change or the save rolls
                    // everything back.
                    await SaveAsync(model.GetEntity());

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
                finally
                {
                    transaction?.Dispose();
                }
            }
            finally
            {
                _saveGate.Release();
            }
        }

        /// <summary>
        /// Throws instead of returning null, so callers never handle a missing run themselves.
        /// </summary>
        private async Task<ProductionRun> FindRunAsync(Guid productionRunId, string[]? includes = null)
        {
            return await FindByIdAsync(productionRunId, includes)
                ?? throw new ProductionRunNotFoundException("ProductionRun not found.");
        }

        /// <summary>
        /// Searches the loaded model only; a batch of another run is not found.
        /// </summary>
        private static ProductionBatchModel FindBatch(ProductionRunModel model, Guid productionBatchId)
        {
            return model.ProductionBatches.FirstOrDefault(x => x.Id == productionBatchId)
                ?? throw new ProductionBatchNotFoundException("Lote de produção não encontrado.");
        }

        private static ProductionRunProductModel FindProduct(ProductionRunModel model, Guid productionRunProductId)
        {
            return model.ProductionRunProducts.FirstOrDefault(x => x.Id == productionRunProductId)
                ?? throw new ProductionRunProductNotFoundException("Produto da produção não encontrado.");
        }

        private static ProductionRunSupplyModel FindSupply(ProductionRunModel model, Guid productionRunSupplyId)
        {
            return model.ProductionRunSupplies.FirstOrDefault(x => x.Id == productionRunSupplyId)
                ?? throw new Exception("Fornecimento não encontrado");
        }

        /// <summary>
        /// The series of the grader's main production terminal.
        /// </summary>
        private async Task<Series> GetProductionSeriesAsync(ProductionRun run)
        {
            if (run.EggGraderId == null)
            {
                throw new ProductionRunNotFoundException("EggGraderId is null.");
            }

            Terminal terminal = await _terminalHelperService.GetMainProductionTerminalAsync(run.EggGraderId.Value);

            // A terminal without a series, and a series id that is not found, fail with the same
            // message.
            return (terminal.SeriesId == null ? null : await _seriesService.FindByIdAsync(terminal.SeriesId.Value))
                ?? throw new InvalidOperationException("Série do terminal de produção não encontrada.");
        }

        private async Task<Guid> SaveGraphAsync(ProductionRun productionRun)
        {
            // A new run gets its Id here so that its children can be tied to it.
            productionRun.Id ??= Guid.NewGuid();
            Guid productionRunId = productionRun.Id.Value;

            // The run row is written first so that the child rows have a parent to point at.
            await _repository.AddOrUpdateAsync(RowOf(productionRun));

            // A collection that is null was not loaded and is skipped entirely, while an empty
            // list deletes every stored row of that kind under the parent. Batches go before
            // products and supplies, whose links point at batches.
            if (productionRun.ProductionBatches != null)
            {
                await SyncRowsAsync(_productionBatchRepository, x => x.ProductionRunId, productionRunId,
                    productionRun.ProductionBatches, x => x.ProductionRunId = productionRunId);
            }

            if (productionRun.ProductionRunProducts != null)
            {
                await SyncRowsAsync(_productionRunProductRepository, x => x.ProductionRunId, productionRunId,
                    productionRun.ProductionRunProducts, x => x.ProductionRunId = productionRunId);

                foreach (ProductionRunProduct product in productionRun.ProductionRunProducts.Where(x => x.ProductionRunProductBatches != null))
                {
                    // Product links are synchronised per product, and only for products still in
                    // the run.
                    await SyncRowsAsync(_productionRunProductBatchRepository, x => x.ProductionRunProductId, product.Id!.Value,
                        product.ProductionRunProductBatches!, x => x.ProductionRunProductId = product.Id);

                    foreach (ProductionRunProductBatch productBatch in product.ProductionRunProductBatches!.Where(x => x.ProductionRunBoxes != null))
                    {
                        // Boxes are written by the box operations themselves; here only new ones
                        // are added and removed ones deleted.
                        await SyncRowsAsync(_productionRunBoxRepository, x => x.ProductionRunProductBatchId, productBatch.Id!.Value,
                            productBatch.ProductionRunBoxes!, x => x.ProductionRunProductBatchId = productBatch.Id, updateExisting: false);
                    }
                }
            }

            if (productionRun.ProductionRunSupplies != null)
            {
                await SyncRowsAsync(_productionRunSupplyRepository, x => x.ProductionRunId, productionRunId,
                    productionRun.ProductionRunSupplies, x => x.ProductionRunId = productionRunId);

                foreach (ProductionRunSupply supply in productionRun.ProductionRunSupplies.Where(x => x.ProductionRunSupplyBatches != null))
                {
                    // Supply links are synchronised per supply, in the same way as product links.
                    await SyncRowsAsync(_productionRunSupplyBatchRepository, x => x.ProductionRunSupplyId, supply.Id!.Value,
                        supply.ProductionRunSupplyBatches!, x => x.ProductionRunSupplyId = supply.Id);
                }
            }

            return productionRunId;
        }

        /// <summary>
        /// Stored rows of the parent that are missing from children are deleted; the children get an
        /// Id when they have none and are written as their own rows (inserted when new).
        /// </summary>
        private async Task SyncRowsAsync<TChild>(
            IBaseEntityRepository<TChild> repository,
            Expression<Func<TChild, Guid?>> parentSelector,
            Guid parentId,
            List<TChild> children,
            Action<TChild> setParent,
            bool updateExisting = true) where TChild : BaseDbEntity
        {
            // Ids and parents are set before the comparison, so every child has an Id in keptIds.
            // Example: stored A and B with children B and C delete A, update B and insert C.
            foreach (TChild child in children)
            {
                child.Id ??= Guid.NewGuid();
                setParent(child);
            }

            // Only rows stored under this parent are compared; a child moved here from another
            // parent counts as new.
            List<TChild> stored = await repository.GetByAsync(parentSelector, parentId);
            HashSet<Guid> storedIds = stored.Select(x => x.Id!.Value).ToHashSet();
            HashSet<Guid> keptIds = children.Select(x => x.Id!.Value).ToHashSet();

            foreach (TChild row in stored.Where(x => !keptIds.Contains(x.Id!.Value)))
            {
                await repository.DeleteAsync(row);
            }

            foreach (TChild child in children)
            {
                if (!storedIds.Contains(child.Id!.Value))
                {
                    // New rows go through AddOrUpdateAsync; with updateExisting false, stored rows
                    // are left as they are.
                    await repository.AddOrUpdateAsync(RowOf(child));
                }
                else if (updateExisting)
                {
                    await repository.UpdateAsync(RowOf(child));
                }
            }
        }

        /// <summary>
        /// A copy of the entity's own values, without the records it refers to.
        /// </summary>
        private T RowOf<T>(T entity) where T : class
        {
            // EF Core builds a new object from the property values of the entity's entry;
            // navigations are not among them, so the copy carries no related records, and saving
            // it cannot touch them.
            return (T)_dbContext.Entry(entity).CurrentValues.ToObject();
        }

        #endregion
    }
}
