/*
 * Starts, ends and resumes production runs that are tied to a document, and answers tray-count
 * queries against them. Starting a run opens a transaction and loads the run and the terminal. For
 * each egg grader partition whose supplies change, it retires the open batches, closes out the
 * prior child batches in the ledger and rolls the work onto a new batch. It also handles
 * cooling-house tags, repoints products and pushes prior grading results up to the distribution
 * warehouse. A ProductionRunModel built from the loaded entity and the document carries every
 * change; it is converted back with ToEntity, written through Update together with the loaded
 * entity, and committed last. Ending a run closes active batches and supplies the same way, while
 * the resume methods build an execution window from the last measurement per batch.
 */
using Bralebex.Core.Abstract;
using Bralebex.Core.Aggregates;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.EFCore;
using Bralebex.Persistence.EFCore.Specifications;
using Bralebex.Persistence.Specifications;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace Bralebex.Persistence.Services
{
    public partial class DBProductionRunService(
        DBRepository<ProductionRun> repository,
        DBProductionBatchService<ProductionState> productionBatchService,
        DBMeasurementService measurementService,
        DBLedger2Service ledger2Service,
        DBMeasurementPlanService measurementPlanService,
        DBDocumentService documentService,
        DBExternalDocumentService externalDocumentService,
        DBDistributionWarehouseService distributionWarehouseService,
        DBTerminalService terminalService) : DBBaseEntityService<ProductionRun>(repository), IProductionRunService
    {
        /// <summary>
        /// Needs a production run linked to the document and a terminal whose primary location is
        /// the document's location; if either is missing it throws before anything is written.
        /// Partitions are handled in two passes: the first rolls batches and supplies, and the
        /// second runs only after every partition has moved and publishes prior grading results
        /// upward.
        /// </summary>
        public async Task<Guid> ExecuteStartProductionRunAsync(
            DocumentModel document,
            ILlmBrain2Service llmBrain2Service,
            ITradeLotCodeAlgorithm tradeLotCodeAlgorithm,
            CancellationToken cancellationToken = default)
        {
            // The arguments are checked before a transaction is opened, so a null argument leaves
            // nothing to roll back.
            ArgumentNullException.ThrowIfNull(document);
            ArgumentNullException.ThrowIfNull(llmBrain2Service);
            ArgumentNullException.ThrowIfNull(tradeLotCodeAlgorithm);

            // The await using disposes the transaction on every exit path. An exception thrown
            // before the commit at the end therefore leaves it uncommitted, and EF Core rolls it
            // back on disposal.
            IDbContextTransaction transaction = await UnitOfWork.BeginTransactionAsync(cancellationToken);
            await using IDbContextTransaction _ = transaction;

            ProductionRun productionRun = await GetAsync(
                specification: SpecExprBuilder<ProductionRun>
                    .True()
                    .And(pr => pr.Document!.Id == document.Id)
                    .Build()) ?? throw new InvalidOperationException("Production run not found.");

            // The terminal is only used later, to tag a batch that enters the cooling house, but a
            // missing terminal still aborts the whole start.
            Terminal terminal = await terminalService.GetAsync(
                specification: SpecExprBuilder<Terminal>
                    .True()
                    .And(t => document.Location!.Id == t.PrimaryLocationId)
                    .Build()) ?? throw new InvalidOperationException("Production run terminal not found.");

            // Measurement plans are created from the loaded entity before the model wraps it.
            await measurementPlanService.CreatePlansAsync(productionRun);

            // From here on, supplies, batches and products are changed through this model; the
            // loaded entity is passed again only when the model is written back.
            ProductionRunModel model = new(productionRun, document);

            // Each activation transition carries the partition it affects, and Distinct keeps one
            // entry per partition. For example, transitions on partitions A, A and B give [A, B],
            // so each partition is rolled once.
            List<ProductionRunSupplyActivationTransition> activationTransitions = model.ActivateSuppliesByPriority();
            List<EggGraderPartition> affectedPartitions = activationTransitions
                .Select(x => x.Scope)
                .Distinct()
                .ToList();

            // Every plan is built before any batch is deactivated, so each current batch is
            // resolved from the grading results as they were before this call changed anything.
            List<(EggGraderPartition Scope, ProductionBatchModel Current, ProductionBatchModel Next, Guid? UpstreamBatchId, bool ShouldManageCooling)> batchPlans = [];
            foreach (EggGraderPartition scope in affectedPartitions)
            {
                // Falls back to a placeholder batch keyed by the run's egg grading id when the
                // partition has no prior grading result.
                ProductionBatchModel currentBatch = await GetCurrentProductionBatchForScopeAsync(productionRun, model, scope);
                bool shouldManageCooling = IsCoolingHouseScope(productionRun, currentBatch);
                // The planned next batch gets a fresh id from the batch service and copies egg
                // type, batch type, tenant and grading from the current batch, starting as Active.
                // It is only committed later if supplies in the partition point at the current
                // batch.
                batchPlans.Add((
                    Scope: scope,
                    Current: currentBatch,
                    Next: new(new()
                    {
                        Id = productionBatchService.NewId(),
                        EggType = currentBatch.EggType,
                        State = ProductionState.Active,
                        Type = currentBatch.Type,
                        TenantCode = currentBatch.TenantCode,
                        EggGradingId = currentBatch.EggGradingId
                    }),
                    UpstreamBatchId: currentBatch.RootPriorProductionBatchId ?? currentBatch.PriorProductionBatchId,
                    ShouldManageCooling: shouldManageCooling));
            }

            // Planned, Active and Closed batches count as open when searching for batches to
            // deactivate in a partition.
            List<ProductionState> currentOpenStates = [ProductionState.Planned, ProductionState.Active, ProductionState.Closed];
            List<ProductionRunSupplyStatus> supplyActiveStates = [ProductionRunSupplyStatus.Active];
            List<DocumentStatus> nonTerminalDocumentStatuses =
            [
                DocumentStatus.Draft,
                DocumentStatus.Prepared,
                DocumentStatus.Committed,
                DocumentStatus.OnHold
            ];

            Task<List<ProductionState>> currentOpenStatesTask = makeStates(currentOpenStates);
            Task<List<ProductionRunSupplyStatus>> supplyActiveStatesTask = makeSupplyStates(supplyActiveStates);
            Task<List<DocumentStatus>> nonTerminalDocumentStatusesTask = makeDocumentStatuses(nonTerminalDocumentStatuses);

            // All three tasks have completed before the loop, so reading Result below returns at
            // once.
            await Task.WhenAll(currentOpenStatesTask, supplyActiveStatesTask, nonTerminalDocumentStatusesTask);

            foreach ((EggGraderPartition Scope, ProductionBatchModel Current, ProductionBatchModel PlannedNext, Guid? UpstreamBatchId, bool ShouldManageCooling) in batchPlans)
            {
                // A local copy is kept because the next batch is replaced by the current one when
                // no supplies match.
                ProductionBatchModel Next = PlannedNext;

                // Retiring the partition first sets its supply states to Resting and marks its
                // matching open batches Inactive before any new batch is committed.
                await deactivateActiveBatchesInPartition(
                    productionRun: productionRun,
                    model: model,
                    scope: Scope,
                    currentOpenStates: currentOpenStatesTask.Result,
                    cancellationToken: cancellationToken);

                // When the current batch has a root prior batch, each child batch of that root is
                // closed out. Links from active, in-partition supplies to that child are marked
                // Done, and a ledger entry is added whose origin is the child's root batch, or its
                // start batch when there is no root.
                if (Current.RootPriorProductionBatch is not null)
                {
                    IEnumerable<ProductionBatchModel> priorBatches = await productionBatchService.GetRepository().GetChildBatchesAsync(Current.RootPriorProductionBatch.Id!.Value, cancellationToken);
                    foreach (ProductionBatchModel priorBatch in priorBatches)
                    {
                        List<ProductionRunSupplyModel> priorSupplies = [.. model
                            .ProductionRunSupplies
                            .Where(x => x.IsActive && matchesPartition(x, Scope))
                            .Where(x => x.ProductionBatchSupplies.Any(y => y.ProductionBatch.Id == priorBatch.Id))];

                        foreach (ProductionRunSupplyModel priorSupply in priorSupplies)
                        {
                            IEnumerable<ProductionRunSupplyBatchModel> batchSupplies = priorSupply
                                .ProductionBatchSupplies
                                .Where(ps => ps.ProductionBatchId == priorBatch.Id);

                            foreach (ProductionRunSupplyBatchModel batchSupply in batchSupplies)
                                batchSupply.Status = ProductionRunSupplyBatchStatus.Done;
                        }

                        // A ledger entry is written for every child batch, even when no supply was
                        // linked to it.
                        await ledger2Service.AddAsync(
                            new() { OriginBatchId = priorBatch.RootBatchId ?? priorBatch.StartBatchId },
                            priorBatch,
                            cancellationToken);
                    }
                }

                ProductionBatchModel currentBatch = Current;
                // A supply belongs to the current batch if any of its batch links matches the
                // batch's own id, prior, root prior, start or root id. Any one overlap is enough.
                IReadOnlyList<ProductionRunSupplyModel> supplies = [.. model
                    .ProductionRunSupplies
                    .Where(x => x.IsActive && matchesPartition(x, Scope))
                    .Where(x =>
                    {
                        IEnumerable<Guid?> batchIds = x.ProductionBatchSupplies.Select(y => y.ProductionBatch.Id);
                        IEnumerable<Guid?> seeds =
                        [
                            currentBatch.Id,
                            currentBatch.PriorProductionBatchId,
                            currentBatch.RootPriorProductionBatchId,
                            currentBatch.StartBatchId,
                            currentBatch.RootBatchId
                        ];
                        return batchIds.Intersect(seeds).Any();
                    })];

                Guid? nextBatchId = null;
                // Only a partition with matching supplies gets a new committed batch, a ledger
                // entry and new supply links.
                if (supplies.Count > 0)
                {
                    nextBatchId = await productionBatchService.CommitAsync(Next, cancellationToken);
                    // Reads Next.PriorProductionBatchId after the commit; a null value throws here
                    // because .Value is taken on it.
                    Next.PriorProductionBatch = productionBatchService.ToModel(await productionBatchService.GetAsync(Next.PriorProductionBatchId!.Value, cancellationToken)!);
                    StockLedger2Model stockLedger2 = await ledger2Service.AddAsync(new() { OriginBatchId = currentBatch.RootBatchId ?? currentBatch.StartBatchId }, Next, cancellationToken);

                    foreach (ProductionRunSupplyModel supply in supplies)
                    {
                        // Each matching supply gets a new link record with its own Guid pointing
                        // at the committed batch, so one supply can hold links to several batches
                        // over time.
                        supply.ProductionBatchSupplies.Add(new(new()
                        {
                            Id = Guid.NewGuid(),
                            ProductionBatchId = nextBatchId.Value
                        }, Next, supply));
                    }
                }
                else
                {
                    // With no matching supplies nothing is committed, and products below are
                    // repointed at the current batch itself.
                    Next = currentBatch;
                    nextBatchId = Next.Id;
                }

                // Cooling-house handling runs only for partitions flagged when the plan was built,
                // and only when a new batch was committed in this pass.
                if (ShouldManageCooling && supplies.Count > 0)
                {
                    // One timestamp serves as both the exit time of the outgoing batch and the
                    // entry time of the incoming one, so the two intervals meet exactly.
                    DateTime coolingEnteredAtUtc = DateTime.UtcNow;

                    if (Next?.IsCoolingHouseActive is true)
                    {
                        if (currentBatch.IsCoolingHouseActive)
                        {
                            // If the current batch was already in the cooling house, the new batch
                            // inherits its entry time so the residence keeps counting. It falls
                            // back to now when no entry time was recorded.
                            Next.CoolingHouseEnteredAtUtc = currentBatch.CoolingHouseEnteredAtUtc ?? coolingEnteredAtUtc;
                        }
                        else
                        {
                            Next.CoolingHouseEnteredAtUtc = coolingEnteredAtUtc;
                            // A batch that newly enters the cooling house is tagged at the run's
                            // terminal.
                            await TagActiveBatchAsCoolingHouseAsync(model, productionRun, terminal, Next, cancellationToken);
                        }
                    }
                    else
                    {
                        // Otherwise the current batch leaves the cooling house; an exit time is
                        // stamped only if it had an entry time.
                        currentBatch.IsCoolingHouseActive = false;

                        if (currentBatch.CoolingHouseEnteredAtUtc is not null)
                        {
                            currentBatch.CoolingHouseExitedAtUtc = coolingEnteredAtUtc;
                        }

                        // The active cooling-house batch with the latest entry time is also
                        // released. Missing entry times sort as DateTime.MinValue, so they come
                        // last.
                        ProductionBatchModel? coolingBatch = model.ProductionBatches
                            .Where(pb => pb.State == ProductionState.Active && pb.IsCoolingHouseActive)
                            .OrderByDescending(pb => pb.CoolingHouseEnteredAtUtc ?? DateTime.MinValue)
                            .FirstOrDefault();

                        if (coolingBatch is not null)
                        {
                            coolingBatch.IsCoolingHouseActive = false;
                            coolingBatch.CoolingHouseExitedAtUtc = coolingEnteredAtUtc;
                        }
                    }
                }

                // A product follows this batch when at least one of its designated tracks is among
                // the next batch's scope lanes.
                IEnumerable<ProductionRunProductModel> productionRunProducts = model
                    .ProductionRunProducts
                    .Where(prp => prp
                        .DesignatedTracks
                        .Intersect(Next.ScopeLanes)
                        .Any());

                foreach (ProductionRunProductModel productionRunProduct in productionRunProducts)
                {
                    // The serving product batch is looked up for the first egg production system
                    // that has a grader. First throws if no such system exists, and a next batch
                    // without a grader id throws on .Value.
                    Task<ProductionRunProductBatchModel?> prodProductBatchTask = productionRunProduct
                        .GetServingProductionRunProductBatchForOneSystemAsync(productionRunProduct
                            .ProductionRun
                            .EggProductionSystems
                            .First(eps => eps.EggGraderId is not null),
                            Next.EggGraderId!.Value);

                    if (await prodProductBatchTask is ProductionRunProductBatchModel prodProductBatch)
                    {
                        // Repoints the serving product batch at the batch that now handles this
                        // partition, whether new or current.
                        prodProductBatch.ProductionBatchId = Next.Id;
                    }
                }
            }

            foreach (EggGraderPartition scope in affectedPartitions)
            {
                // The prior result is queried again here, after the first pass has changed batches
                // and supplies.
                object? exactPrior = (await GetPriorGradingResultForScopeAsync(productionRun, scope)).value;
                if (exactPrior is null)
                    continue;

                if (exactPrior is EggGraderResultHeaderModel priorAggregated)
                {
                    // Only result lines whose lane falls inside this partition are published; a
                    // result with no such lines is skipped.
                    List<EggGraderResultDetailModel> relevantDetails = [.. priorAggregated
                        .EggGraderResultDetails
                        .Where(detail => detail.Lane.HasValue && scope.ContainsLane(detail.Lane.Value))];

                    if (relevantDetails.Count == 0)
                        continue;

                    // A scoped copy is sent rather than the original header, so other partitions'
                    // lanes are not counted here.
                    EggGraderResultHeaderModel subset = buildAggregatedResultForScope(priorAggregated, scope, relevantDetails);
                    await distributionWarehouseService
                        .AddUpwardFromPartitionAsync(document, productionRun, subset, null, tradeLotCodeAlgorithm, cancellationToken);
                    continue;
                }

                // A prior product batch is published as it is, with no lane filtering.
                if (exactPrior is ProductionRunProductBatchModel priorBatch)
                {
                    await distributionWarehouseService
                        .AddUpwardFromPartitionAsync(document, productionRun, priorBatch, null, tradeLotCodeAlgorithm, cancellationToken);
                }
            }

            connectRestingNextSuppliesToCurrentResults();
            // Supplies without an Id are those added during this call, before they are persisted.
            foreach (ProductionRunSupplyModel? consumablesSupply in model.ProductionRunSupplies.Where(x => x.Id == null))
            {
                foreach (ProductionRunSupplyConsumableModel? supplyConsumable in consumablesSupply.ProductionRunSupplyConsumables)
                    supplyConsumable.ProductionRunSupplyId = consumablesSupply.Id;
            }

            model.Document = document;
            // The remaining consumptions and productions are derived only after all supply links
            // and batch changes are in the model, so they reflect the new state.
            model.Document.RemainingConsumptions = buildRemainingConsumptions(productionRun, model, document);
            model.Document.RemainingProductions = buildRemainingProductions(productionRun, model, document);

            // The model is turned back into an entity and written with the loaded entity. The
            // document is then saved with the model, and the transaction commits only after both
            // succeed.
            ProductionRun persisted = model.ToEntity();
            await Update(persisted, productionRun, cancellationToken);
            await model.Document.SaveAsync(documentService, externalDocumentService, true, cancellationToken, model);

            await UnitOfWork.CommitAsync(cancellationToken);

            // The run id comes from the loaded entity; it is not taken from the model.
            return productionRun.Id!.Value;

            // These helpers return copies of the lists as tasks that are already complete.
            async Task<List<ProductionState>> makeStates(IEnumerable<ProductionState> openStates) => [.. openStates];

            async Task<List<ProductionRunSupplyStatus>> makeSupplyStates(IEnumerable<ProductionRunSupplyStatus> supplyStates) => [.. supplyStates];

            async Task<List<DocumentStatus>> makeDocumentStatuses(IEnumerable<DocumentStatus> documentStatuses) => [.. documentStatuses];
        }

        /// <summary>
        /// Closes the model first, then stops each active batch as Closed after recording how long
        /// it stayed in the cooling house. Every supply that has not ended yet gets an end time and
        /// is deactivated.
        /// </summary>
        public async Task<Guid> ExecuteEndProductionRunAsync(
            DocumentModel document,
            CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(document);

            IDbContextTransaction transaction = await UnitOfWork.BeginTransactionAsync(cancellationToken);
            await using IDbContextTransaction _ = transaction;

            // Unlike the other lookups, this one passes a plain predicate on the document id
            // rather than a built specification.
            ProductionRun productionRun = await GetAsync(pr => pr.Document!.Id == document.Id)
                ?? throw new InvalidOperationException("Production run not found.");

            ProductionRunModel model = new(productionRun, document);
            model.CloseAll();

            // ToList takes the list of active batches before any of them is stopped, so state
            // changes during the loop don't change which batches are visited.
            foreach (ProductionBatchModel activeBatch in model.ProductionBatches.Where(pb => pb.State == ProductionState.Active).ToList())
            {
                await RecordCoolingHouseResidentDurationAsync(model, productionRun, activeBatch, cancellationToken);
                await productionBatchService.StopAsync(
                    activeBatch,
                    cancellationToken,
                    ProductionState.Closed);
            }

            // Supplies that already have an end time keep it; DateTime.UtcNow is read separately
            // for each supply that is closed.
            model.ProductionRunSupplies
                .Where(x => x.EndedAt is null)
                .ToList()
                .ForEach(x =>
                {
                    x.EndedAt = DateTime.UtcNow;
                    x.IsActive = false;
                });

            await Update(model.ToEntity(), productionRun, cancellationToken);

            await UnitOfWork.CommitAsync(cancellationToken);

            return productionRun.Id!.Value;

        }

        /// <summary>
        /// Converts the remaining sales quantity for one product and supply over the given lanes
        /// into trays by dividing by the supply's quantity per tray. For example, 3600 remaining at
        /// 30 per tray gives 120.
        /// </summary>
        public async Task<decimal?> GetInitialNumberOfTrays(
           DBProductSalesDistributionTermService productSalesDistributionTermService,
           DocumentModel document,
           Guid productId,
           Guid supplyId,
           IEnumerable<int> scopeLanes,
           CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(document);

            ProductionRun productionRun = await GetAsync(
                specification: SpecExprBuilder<ProductionRun>
                    .True()
                    .And(pr => pr.Document!.Id == document.Id)
                    .Build()) ?? throw new InvalidOperationException("Production run not found.");

            // The supply is looked up in the document's supply list. First throws when no supply
            // has the given id.
            List<ProductionRunSupplyModel> productionRunSupplies = new(document.ProductionRunSupplies);

            ProductionRunSupplyModel currentProductionRunSupply = productionRunSupplies.First(x => x.Id == supplyId);

            var rem = (await productSalesDistributionTermService
                .GetInitialRemainingQuantityAsync(
                    productionRun,
                    productId,
                    supplyId,
                    scopeLanes,
                    cancellationToken))
                / currentProductionRunSupply.QuantityPerTray;

            return rem;

        }

        /// <summary>
        /// Same conversion as GetInitialNumberOfTrays for a single lane, wrapped as a one-element
        /// lane collection. Here the supply is read straight from the document.
        /// </summary>
        public async Task<decimal?> GetInitialNumberOfTraysAsync(
            DBProductSalesDistributionTermService productSalesDistributionTermService,
            DocumentModel model,
            Guid productId,
            Guid supplyId,
            int lane,
            CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(model);

            ProductionRun productionRun = await GetAsync(
                specification: SpecExprBuilder<ProductionRun>
                    .True()
                    .And(pr => pr.Document!.Id == model.Id)
                    .Build()) ?? throw new InvalidOperationException("Production run not found.");

            ProductionRunSupplyModel currentProductionRunSupply = model
                .ProductionRunSupplies
                .First(x => x.Id == supplyId);

            var rem = (await productSalesDistributionTermService
                .GetInitialRemainingQuantityAsync(
                    productionRun,
                    productId,
                    supplyId,
                    [lane],
                    cancellationToken))
                / currentProductionRunSupply.QuantityPerTray;

            return rem;

        }

        /// <summary>
        /// Builds a model and an execution window for resuming a run. The window starts from the
        /// last measurement per batch for the given supply and spans from the lower bound up to the
        /// current time.
        /// </summary>
        public async Task<(ProductionRunModel productionRunModel, ProductionExecutionWindow window)> ResumeProductionRunAsync(
            DocumentModel documentModel,
            Guid productionRunId,
            Guid productionRunSupplyId,
            DateTime measurementLowerBoundUtc,
            CancellationToken cancellationToken = default)
        {
            ProductionRun productionRun = await GetAsync(
                specification: SpecExprBuilder<ProductionRun>
                .True()
                .AndProductionId(productionRunId)
                .Build()) ?? throw new InvalidOperationException("Production run not found.");

            // Single throws if the document has no supply with this id or has more than one.
            ProductionRunSupplyModel currentProductionRunSupply = documentModel
                .ProductionRunSupplies
                .Single(x => x.Id == productionRunSupplyId);

            // Each batch is mapped to its last measurement id. ToDictionary throws if the
            // repository returns the same batch twice.
            Dictionary<Guid, Guid> initialBatchStates = measurementService
                .GetRepository()
                .GetLastMeasurementPerBatchForCurrentActiveProductionRunSupply(productionRunSupply: currentProductionRunSupply)
                .GetAwaiter().GetResult()
                    .ToDictionary(x => x.BatchId, x => x.MeasurementId);

            DateTime currentUtcTime = DateTime.UtcNow;
            DateTime initialWindowUpperBound = currentUtcTime;
            // A lower bound in the future is clamped to now, so the window is never inverted. A
            // bound one hour ahead becomes now, giving an empty window.
            DateTime initialWindowLowerBoundUtc = measurementLowerBoundUtc <= currentUtcTime
                ? measurementLowerBoundUtc
                : currentUtcTime;

            ProductionRunModel productionRunModel = new(productionRun, documentModel);
            ProductionExecutionWindow window = new(
                ProductionRunModel: productionRunModel,
                InitialBatchStates: initialBatchStates,
                UpperBoundUtc: initialWindowUpperBound,
                LowerBoundUtc: initialWindowLowerBoundUtc);

            return (productionRunModel, window);

        }

        /// <summary>
        /// Retires one partition: supply states on its tracks become Resting, and open egg batches
        /// at the run's grading location are marked Inactive if the document holds a grading result
        /// for that batch in this run with a lane inside the partition.
        /// </summary>
        private async Task deactivateActiveBatchesInPartition(
            ProductionRun productionRun,
            ProductionRunModel model,
            EggGraderPartition scope,
            IReadOnlyList<ProductionState> currentOpenStates,
            CancellationToken cancellationToken)
        {
            foreach (EggGraderSupplyState supplyState in productionRun.EggGraderSupplyStates)
            {
                if (!scope.ContainsTrack(supplyState.EggGraderTrackNum))
                    continue;

                supplyState.State = EggGraderSupplyStateKind.Resting;
            }

            // Only egg batches in one of the given open states that have equipment at the run's
            // grading location are loaded, ordered by id descending.
            IEnumerable<ProductionBatch> openBatches = await productionBatchService
                .GetRepository()
                .SearchAsync(
                    specification: SpecExprBuilder<ProductionBatch>
                        .True()
                        .And(x => currentOpenStates.Contains(x.State))
                        .And(x => x.Type == BatchType.Egg)
                        .And(x => x.ProductionBatchEquipments
                            .Any(y => y.LocationId == productionRun.EggGradingId))
                        .Build(),
                    orderExpression: x => x.Id!,
                    orderByAscending: false,
                    cancellationToken: cancellationToken);

            IEnumerable<ProductionBatch> matchingBatches = openBatches.Where(batch =>
            {
                ProductionBatchModel batchModel = productionBatchService.ToModel(batch);
                EggGraderResultHeaderModel? grading = model.Document.EggGraderResults.FirstOrDefault(x =>
                    x.ProductionRun.Id == productionRun.Id &&
                    x.ProductionBatch.Id == batchModel.Id);

                if (grading is not null)
                {
                    if (grading.EggGraderResultDetails.Any(x => x.Lane.HasValue && scope.ContainsLane(x.Lane.Value)))
                        return true;
                }

                return false;
            });

            // Each selected batch is marked Inactive. Measurements are saved for every one of its
            // equipment locations that the document lists, and then the batch is updated by id.
            foreach (ProductionBatch targetBatch in matchingBatches)
            {
                ProductionBatchModel model1 = productionBatchService.ToModel(targetBatch);

                if (model1.Type is BatchType.Packaging
                    && model1.EggGradingId == model.ProductionRun.EggGradingId
                    && model1.RootBatchId == model.ProductionRun.StartBatchId)
                {
                    IEnumerable<Guid> idsFromSupplies = model.ProductionRunSupplies.SelectMany(x => x.ProductionBatchSupplies.Select(y => y.ProductionRunSupply.Id!.Value)).ToArray();
                    if (!idsFromSupplies.Contains(targetBatch.Id!.Value))
                        continue;
                }

                model1.State = Bralebex.Core.Entities.ProductionState.Inactive;

                foreach (ProductionBatchEquipment lbe in model1.ProductionBatchEquipments)
                {
                    DocumentModel document = model.Document;
                    // A location counts only when the document lists equipment matching both its
                    // location id and its equipment id; otherwise that piece of equipment is
                    // skipped.
                    LocationModel? location = document
                        .Equipments!
                        .Find(y => y.Location!.Id == lbe.LocationId && y.EquipmentId == lbe.EquipmentId)?.Location;

                    if (location is null)
                        continue;

                    // DoNotAlter saves the measurement without changing the location's measurement
                    // plan.
                    await measurementService.GetRepository().SaveAsync(
                        location,
                        measurementPlanTypeOption: MeasurementPlanOption.DoNotAlter,
                        cancellationToken: cancellationToken);
                }

                await productionBatchService.GetRepository().UpdateAsync(targetBatch.Id!.Value, cancellationToken);
            }
        }

        /// <summary>
        /// Resolves the batch a partition currently runs on from its prior grading result: the root
        /// prior batch of the batch behind an aggregated header or a product batch. Without one, an
        /// Inactive placeholder is returned whose id and grading id are the run's egg grading id; a
        /// run without a grading id throws.
        /// </summary>
        private async Task<ProductionBatchModel> GetCurrentProductionBatchForScopeAsync(
            ProductionRun productionRun,
            ProductionRunModel model,
            EggGraderPartition scope)
        {
            (BaseEntityCountedResult<EggGraderResultHeader> result, object? value) = await GetPriorGradingResultForScopeAsync(productionRun, scope);
            object? priorGrading = value;
            ProductionBatch? priorBatch = priorGrading switch
            {
                EggGraderResultHeaderModel aggregatedResult => aggregatedResult.ProductionBatch.ToEntity().RootPriorProductionBatch,
                ProductionRunProductBatchModel productBatch => productBatch.ProductionBatch?.ToEntity()?.RootPriorProductionBatch,
                _ => null
            };

            return new ProductionBatchModel(priorBatch ?? new()
            {
                Id = productionRun.EggGradingId!.Value,
                State = ProductionState.Inactive,
                EggGradingId = productionRun.EggGradingId!.Value
            });

        }

        /// <summary>
        /// A product is in a partition when any of its lanes lies in it.
        /// </summary>
        private static bool matchesPartition(ProductionRunProduct product, EggGraderPartition scope)
            => product.Lanes.Any(scope.ContainsLane);

        /// <summary>
        /// A supply is in a partition when any of its sources belongs to a tenant, or that tenant's
        /// parent, with a grader entry for the partition's grader on one of its tracks.
        /// </summary>
        private static bool matchesPartition(ProductionRunSupply supply, EggGraderPartition scope)
            => supply.ProductionRunSupplySources.Any(x => matchesPartition(x.Location!.Tenant!, scope)
                    || (x.Location!.Tenant!.ParentTenant is TenantEntity parentTenant && matchesPartition(parentTenant, scope)));

        /// <summary>
        /// A tenant with no egg grader list is treated as having none, so it never matches.
        /// </summary>
        private static bool matchesPartition(TenantEntity tenant, EggGraderPartition scope)
            => (tenant.TenantEggGraders ?? []).Any(x => x.EggGradingId == scope.EggGraderId && scope.ContainsTrack(x.Track));

        /// <summary>
        /// Returns false only when no document line is given; every other line qualifies.
        /// </summary>
        private bool shouldConsumeFromDistributionForScope(DocumentLineModel? documentLineModel, EggGraderPartition scope)
        {
            if (documentLineModel is null)
                return false;

            return true;
        }

        /// <summary>
        /// Returns the first grading result for the partition's lanes in the default sort order,
        /// with its Result. Both are null when there are no results.
        /// </summary>
        private async Task<(BaseEntityCountedResult<EggGraderResultHeader> result, object? value)> GetPriorGradingResultForScopeAsync(
            ProductionRun productionRun,
            EggGraderPartition scope)
        {
            IEnumerable<BaseEntityCountedResult<EggGraderResultHeader>> results = await measurementService
                .GetEggGraderResultsForLanesAsync(
                    productionRunId: productionRun.Id!.Value,
                    lanes: scope.Lanes,
                    sortBuilder: b => b.ByDefault());

            BaseEntityCountedResult<EggGraderResultHeader>? result = results.FirstOrDefault();
            return (result, result?.Result);
        }

        /// <summary>
        /// Builds a closed copy of an aggregated header that holds only the given lane details.
        /// Detail lines are cloned under the new header and ordered by the partition's lanes.
        /// </summary>
        private static EggGraderResultHeaderModel buildAggregatedResultForScope(
            EggGraderResultHeaderModel source,
            EggGraderPartition scope,
            IEnumerable<EggGraderResultDetailModel> details)
        {
            EggGraderResultHeaderModel scopedResult = new(
                new()
                {
                    ProductionRunId = source.ProductionRun.Id,
                    ProductionBatchId = source.ProductionBatch.Id!.Value,
                    WasiriState = EggGraderWasiriState.Closed,
                    BatchRealLayingQty = source.BatchRealLayingQty,
                    BatchTheoryLayingQty = source.BatchTheoryLayingQty,
                    Running = source.Running,
                    DoneOn = source.DoneOn,
                },
                source.ProductionBatch,
                source.ProductionRun);

            // Keys the details by lane; two details on the same lane would make ToDictionary
            // throw.
            Dictionary<int, EggGraderResultDetailModel> detailsByLane = details
                .ToDictionary(detail => detail.Lane!.Value, detail => clone(detail, scopedResult));

            // Lanes of the partition with no detail are skipped, and details on lanes outside the
            // partition are dropped.
            foreach (int lane in scope.Lanes.Where(detailsByLane.ContainsKey))
                scopedResult.EggGraderResultDetails.Add(detailsByLane[lane]);

            // Both laying quantities are recomputed as the sum of the kept detail counts. For
            // example, lanes 1 and 3 with counts 120 and 80 give 200 for each.
            scopedResult.BatchTheoryLayingQty = scopedResult.EggGraderResultDetails.Sum(detail => detail.Count);
            scopedResult.BatchRealLayingQty = scopedResult.EggGraderResultDetails.Sum(detail => detail.Count);

            return scopedResult;

            // A clone keeps size, lane, eggs, count and the source header id, but starts with no
            // product-batch links.
            static EggGraderResultDetailModel clone(EggGraderResultDetailModel source, EggGraderResultHeaderModel parent)
            {
                return new(new EggGraderResultDetail()
                {
                    SizeNum = source.SizeNum,
                    Lane = source.Lane,
                    Eggs = source.Eggs,
                    EggGraderResultHeaderId = source.HeaderId
                }, parent)
                {
                    Count = source.Count,
                    EggGraderResultDetailProductBatches = []
                };
            }
        }

        /// <summary>
        /// Loads a document and resumes its first production run with the first active supply. The
        /// measurement window starts at the location plan's last measurement time, or now if none
        /// was recorded.
        /// </summary>
        public async Task<(Guid productionRunId, ProductionExecutionWindow window)> ResumeProductionDocumentAsync(
            DBDocumentService documentService,
            Guid documentId,
            CancellationToken cancellationToken = default)
        {
            DocumentModel documentModel = await documentService
                .GetRepository()
                .GetModelAsync(documentId)
                ?? throw new InvalidOperationException("Production run document not found.");

            Guid? productionRunSupplyId = documentModel
                .ProductionRunSupplies
                .FirstOrDefault(x => x.IsActive)?.Id;

            DateTime measurementLowerBoundUtc = documentModel
                .Location?
                .LocationMeasurementPlan?
                .LastMeasuredOnUtc ?? DateTime.UtcNow;

            // Throws when the document has no active supply, and again below when it has no
            // production run.
            if (productionRunSupplyId is null)
                throw new InvalidOperationException("Active production run supply not found.");

            Guid productionRunId = documentModel
                .ProductionRuns
                .FirstOrDefault()?.Id ?? throw new InvalidOperationException("Production run not found.");

            (ProductionRunModel productionRunModel, ProductionExecutionWindow window) = await ResumeProductionRunAsync(
                documentModel,
                productionRunId,
                productionRunSupplyId.Value,
                measurementLowerBoundUtc,
                cancellationToken);

            // Only the run id and window are returned; the model built while resuming is
            // discarded.
            return (productionRunId, window);
        }
    }
}
