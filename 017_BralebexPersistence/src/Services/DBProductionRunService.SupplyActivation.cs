/*
 * Activates a waiting supply on a production run and moves the run's production batches to match.
 * It serializes calls through a shared gate and opens its own database transaction unless one is
 * already active. It loads the run and resolves the trade lot code algorithm from the grader's
 * main terminal. Then it works out, for each grader partition the activation touches, which batch
 * that partition should produce into. Batches left with no partition are validated and closed with
 * a confirmed document. Product and supply links are moved or created, the previous supplies'
 * zones are trimmed, and the whole run is saved once at the end.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Exceptions;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Services;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;
using System.Security.Cryptography;

namespace Bralebex.Persistence.Services
{
    public partial class DBProductionRunService : DBBaseEntityService<ProductionRun>, IProductionRunService
    {
        /// <summary>
        /// Lets the activating supply take over the partitions it covers; a batch with no output
        /// and no other affected partition is kept and retargeted, and other partitions move into
        /// one shared, possibly new, batch. Throws if the run, grader, terminal algorithm or supply
        /// is missing, or if the supply is not waiting.
        /// </summary>
        public async Task ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
        {
            // All work, including the lookups, happens while holding the gate; the outer finally
            // releases it even when a step throws.
            await _saveGate.WaitAsync();
            try
            {
                // A transaction is opened only when none is active. When a caller already owns
                // one, the variable stays null, so this method neither commits, rolls back nor
                // disposes it and leaves that to the caller.
                var transaction = _dbContext.Database.CurrentTransaction == null
                    ? await _dbContext.Database.BeginTransactionAsync()
                    : null;
                try
                {
                    // The includes load the navigation graph that ProductionRunModel and the batch
                    // and supply models below walk through.
                    var run = await FindByIdAsync(productionRunId, ProductionRunUtil.Includes)
                        ?? throw new ProductionRunNotFoundException("ProductionRun not found.");

                    // Called before anything is changed, so if it throws there is nothing to undo.
                    EnsureRunAcceptsOperationalChanges(run);

                    // The grader id is needed to find the main production terminal, whose settings
                    // choose the lot code algorithm.
                    if (run.EggGraderId == null)
                    {
                        throw new ProductionRunNotFoundException("EggGraderId is null.");
                    }

                    var mainProductionTerminal = await _terminalHelperService
                        .GetMainProductionTerminalAsync(run.EggGraderId.Value);

                    // A blank key and a key unknown to the registry are reported separately. The
                    // resolved algorithm is later passed to both batch creation and batch
                    // retargeting.
                    if (string.IsNullOrWhiteSpace(mainProductionTerminal.TradeLotCodeAlgorithmKey))
                    {
                        throw new Exception(
                            "Algoritmo de código de lote comercial não configurado para o terminal.");
                    }

                    var tradeLotCodeAlgorithm = _tradeLotCodeAlgorithmRegistry.GetByKey(
                        mainProductionTerminal.TradeLotCodeAlgorithmKey);

                    if (tradeLotCodeAlgorithm == null)
                    {
                        throw new Exception(
                            "Algoritmo de código de lote comercial não encontrado. " +
                            $"(key = {mainProductionTerminal.TradeLotCodeAlgorithmKey})");
                    }

                    // All later changes are made on this model graph and reach the database only
                    // through SaveAsync(model.GetEntity()) at the end.
                    var model = new ProductionRunModel(run);
                    // The supply must belong to this run; an id from another run is reported as
                    // not found.
                    var supply = model.ProductionRunSupplies.FirstOrDefault(x => x.Id == productionRunSupplyId)
                                 ?? throw new Exception("Fornecimento não encontrado");

                    // A supply with no status also fails this check, because a null code never
                    // equals "waiting".
                    if (supply.ProductionRunSupplyStatus?.Code != "waiting")
                    {
                        throw new InvalidOperationException(
                            "Só é possível ativar um fornecimento em espera.");
                    }

                    // The model yields one transition per partition the supply reaches, holding
                    // that partition's current batch and whether activating changes its production
                    // identity. An empty list means the supply covers no partition and is treated
                    // as an internal error.
                    var transitions = model.GetSupplyActivationTransitions(supply);

                    if (transitions.Count == 0)
                    {
                        throw new Exception("Erro interno - scope inválido.");
                    }

                    var affectedPartitions = transitions
                        .Select(x => x.Partition)
                        .ToList();

                    // Partitions are compared by their ZonesText using an ordinal, case-sensitive
                    // set, both here and when scope keys are compared below.
                    var affectedPartitionKeys = affectedPartitions
                        .Select(x => x.ZonesText)
                        .ToHashSet(StringComparer.Ordinal);

                    // Collects the distinct batches that keep producing unchanged under this
                    // activation.
                    var currentAssignedBatches = transitions
                        .Where(transition =>
                            transition.CurrentProductionBatch != null &&
                            !transition.ChangesProductionIdentity)
                        .Select(transition => transition.CurrentProductionBatch!)
                        .DistinctBy(batch => batch.Id)
                        .ToList();

                    // Exactly one such batch becomes the shared target for partitions that need a
                    // different batch. Example: two partitions keep batch A and a third has none,
                    // so the third also goes to A. With zero or several kept batches, a new batch
                    // is created on first need.
                    var currentEmptyBatch = currentAssignedBatches.Count == 1
                        ? currentAssignedBatches[0]
                        : null;

                    // One entry per transition records where the partition produced before, where
                    // it will produce, the egg production system it had, and whether its old batch
                    // is retargeted in place.
                    var batchPlan = new List<(
                        EggGraderPartition Partition,
                        ProductionBatchModel? CurrentBatch,
                        ProductionBatchModel TargetBatch,
                        Guid? PreviousEggProductionSystemId,
                        bool AffectsPreviousBatch
                    )>();

                    foreach (var transition in transitions)
                    {
                        var partition = transition.Partition;
                        var currentBatch = transition.CurrentProductionBatch;

                        var previousEggProductionSystemId = currentBatch?.EggProductionSystemId;
                        var affectsPreviousBatch = false;
                        ProductionBatchModel targetBatch;

                        // A partition with no batch goes to the shared batch. The ??= right after
                        // ensures every later partition needing a batch reuses the same one, so at
                        // most one new batch is created per call.
                        if (currentBatch == null)
                        {
                            targetBatch = currentEmptyBatch ??
                                          await CreateNewProductionBatch(
                                              model,
                                              supply,
                                              tradeLotCodeAlgorithm);
                            currentEmptyBatch ??= targetBatch;
                        }
                        else if (transition.ChangesProductionIdentity)
                        {
                            // True when any partition the current batch still holds is also being
                            // changed by this activation.
                            var affectedScopesInCurrentBatch = model
                                .GetCurrentPartitionsForBatch(currentBatch)
                                .Any(scope => affectedPartitionKeys.Contains(scope.ZonesText));

                            // Output counts as attached if either output flag is set or any
                            // product batch already has boxes.
                            var hasAttachedProductionOutput =
                                currentBatch.HasAnyProductionRunProductBatchWithOutput ||
                                currentBatch.HasAnyProductionRunSupplyBatchWithOutput ||
                                currentBatch.ProductionRunProductBatches.Any(productBatch =>
                                    productBatch.ProductionRunBoxes.Count > 0);

                            // Only a batch with no output and no overlap with the affected
                            // partitions is kept; it is marked for retargeting to the new supply
                            // instead of being replaced.
                            if (!hasAttachedProductionOutput && !affectedScopesInCurrentBatch)
                            {
                                affectsPreviousBatch = true;
                                targetBatch = currentBatch;
                            }
                            else
                            {
                                // Otherwise the partition moves to the shared batch, created on
                                // first need, exactly as in the no-batch case.
                                targetBatch = currentEmptyBatch ??
                                              await CreateNewProductionBatch(
                                                  model,
                                                  supply,
                                                  tradeLotCodeAlgorithm);
                                currentEmptyBatch ??= targetBatch;
                            }
                        }
                        else
                        {
                            // Identity does not change, so the partition keeps producing into its
                            // current batch.
                            targetBatch = currentBatch;
                        }

                        batchPlan.Add((partition, currentBatch, targetBatch, previousEggProductionSystemId, affectsPreviousBatch));
                    }

                    // Lookup tables are loaded once and later searched by code with First, which
                    // throws if a code such as "finished", "active" or "confirmed" is absent.
                    var productionStates = await _productionStateRepository.GetAllAsync();
                    var productionRunSupplyStatuses = await _productionRunSupplyStatusRepository.GetAllAsync();
                    var documentStatuses = await _documentStatusService.GetAllAsync();

                    // Distinct batches that lose at least one partition to a different target
                    // batch.
                    var currentBatchesToHandle = batchPlan
                        .Where(x => x.CurrentBatch != null &&
                                    x.CurrentBatch.Id != x.TargetBatch.Id)
                        .Select(x => x.CurrentBatch!)
                        .DistinctBy(batch => batch.Id)
                        .ToList();

                    var batchesClosedLater = new List<ProductionBatchModel>();

                    foreach (var productionBatch in currentBatchesToHandle)
                    {
                        var affectedPartitionsForBatch = model.GetCurrentPartitionsForBatch(productionBatch);
                        // Keys of the partitions leaving this batch; any of its partitions not in
                        // this set means the batch still has work and stays open.
                        var replacedScopeKeys = batchPlan
                            .Where(x => x.CurrentBatch?.Id == productionBatch.Id &&
                                        x.TargetBatch.Id != productionBatch.Id)
                            .Select(x => x.Partition.ZonesText)
                            .ToHashSet(StringComparer.Ordinal);

                        var hasRemainingScopes = affectedPartitionsForBatch.Any(scope =>
                            !replacedScopeKeys.Contains(scope.ZonesText));
                        // All lanes across every partition the batch currently holds, used to
                        // record each product's share of the batch.
                        var affectedLanesForBatch = affectedPartitionsForBatch
                            .SelectMany(scope => scope.Lanes)
                            .ToHashSet();

                        foreach (var productionRunProduct in productionBatch.ProductionRunProducts)
                        {
                            var productBatch = productionRunProduct.ProductionRunProductBatches
                                .FirstOrDefault(x => x.ProductionBatchId == productionBatch.Id);

                            // Only product batches with no lane scope yet are filled, so a scope
                            // recorded earlier is never overwritten.
                            if (productBatch != null && productBatch.ScopeLanesStr == null)
                            {
                                var affectedLanes = productionRunProduct.Lanes
                                    .Where(affectedLanesForBatch.Contains)
                                    .Distinct()
                                    .OrderBy(x => x)
                                    .ToList();

                                // Quando o mesmo produto tem vários corredores válidos, cada lote
                                // guarda só a fatia de corredores pela qual realmente responde.
                                if (affectedLanes.Count > 0)
                                {
                                    // Example: product lanes [3, 1, 5] and batch lanes {1, 3} give
                                    // "1,3". With no overlap the scope stays null.
                                    productBatch.ScopeLanesStr = string.Join(',', affectedLanes);
                                }
                            }
                        }

                        var affectedZoneIdsForBatch = affectedPartitionsForBatch
                            .SelectMany(scope => scope.Zones)
                            .Select(zone => zone.Id)
                            .ToHashSet(StringComparer.Ordinal);

                        // Supply batches get the same treatment with zone ids: only unscoped ones
                        // receive the sorted, comma-joined overlap between the supply's zones and
                        // the batch's zones.
                        foreach (var productionRunSupplyBatch in productionBatch.ProductionRunSupplyBatches
                                     .Where(x => x.ScopeZonesStr == null))
                        {
                            var affectedZoneIds = productionRunSupplyBatch.ProductionRunSupply.ZoneIds
                                .Where(affectedZoneIdsForBatch.Contains)
                                .Distinct()
                                .OrderBy(x => x)
                                .ToList();

                            // O estado do lote fica por fornecimento, com a fatia real de
                            // zonas a que ele respondeu.
                            if (affectedZoneIds.Count > 0)
                            {
                                productionRunSupplyBatch.ScopeZonesStr = string.Join(',', affectedZoneIds);
                            }
                        }

                        // Scopes are recorded before this check, so batches that stay open also
                        // get their current lane and zone slices.
                        if (hasRemainingScopes)
                        {
                            continue;
                        }

                        // A batch with output can close only if all its supply batches are
                        // confirmed. A batch with no output skips both checks and is always
                        // closed.
                        if (productionBatch.HasAnyProductionRunSupplyBatchWithOutput ||
                            productionBatch.HasAnyProductionRunProductBatchWithOutput)
                        {
                            if (!productionBatch.AreAllSupplyBatchesConfirmed)
                            {
                                throw new Exception("Existem fornecimentos do lote por confirmar");
                            }
                        }

                        // It must also have both byproducts and finished goods confirmed. A throw
                        // here comes before any batch is closed, because closing happens in a
                        // separate loop after every batch has passed.
                        if (productionBatch.HasAnyProductionRunSupplyBatchWithOutput ||
                            productionBatch.HasAnyProductionRunProductBatchWithOutput)
                        {
                            // Fecho do lote e finalização do respetivo documento
                            // só fazem sentido quando DP e PA estão ambos confirmados
                            if (!productionBatch.ByproductsConfirmed ||
                                !productionBatch.FinishedGoodsConfirmed)
                            {
                                throw new Exception("Lote de Produção não confirmado");
                            }
                        }

                        // Closing waits until every batch has been validated, so one failing batch
                        // prevents any document from being confirmed.
                        batchesClosedLater.Add(productionBatch);
                    }

                    foreach (var productionBatch in batchesClosedLater)
                    {
                        // The end time uses local server time.
                        productionBatch.EndDateTime = DateTime.Now;

                        var productionBatchDocument =
                            await GetProductionBatchDocumentAsync(productionBatch);

                        // Consumables are recalculated against the batch before its document is
                        // marked confirmed and saved.
                        await RecalculateConsumables(
                            model,
                            productionBatch,
                            productionBatchDocument);

                        productionBatchDocument.DocumentStatus =
                            documentStatuses.First(ds => ds.Code == "confirmed");

                        // Each batch document is saved here, one per batch, before the run itself
                        // is saved at the end.
                        await _documentService.SaveDocumentAsync(
                            productionBatchDocument.GetEntity());
                    }

                    // Partitions that had no batch have nothing to detach and are skipped.
                    foreach (var plan in batchPlan.Where(x => x.CurrentBatch != null))
                    {
                        // For a batch retargeted in place, the new system is the activating
                        // supply's; otherwise it is the target batch's. Either is compared with
                        // the system the old batch had.
                        var supplyEggProductionSystemId = plan.AffectsPreviousBatch
                            ? supply.EggProductionSystem?.Id
                            : plan.TargetBatch.EggProductionSystem?.Id;

                        var eggProductionSystemChanged =
                            supplyEggProductionSystemId != plan.PreviousEggProductionSystemId;

                        // Products are touched only when the egg production system changes or the
                        // partition moves to another batch.
                        if (eggProductionSystemChanged ||
                            plan.CurrentBatch!.Id != plan.TargetBatch.Id)
                        {
                            // Products running on at least one lane of this partition.
                            var scopeLanes = plan.Partition.Lanes.ToHashSet();
                            var productionRunProducts = plan.CurrentBatch!.ProductionRunProducts
                                .Where(product =>
                                    product.Lanes.Any(scopeLanes.Contains))
                                .ToList();

                            foreach (var productionRunProduct in productionRunProducts)
                            {
                                // When the egg production system changes, the product loses the
                                // partition's lanes instead of following them. Example: lanes [1,
                                // 2, 4] with partition lanes {1, 2} leave [4]; lanes [1, 2] leave
                                // none and the product becomes "finished".
                                if (eggProductionSystemChanged)
                                {
                                    var remainingLanes = productionRunProduct.Lanes
                                        .Where(scopeLanes.Contains)
                                        .ToList();

                                    foreach (var lane in remainingLanes)
                                    {
                                        productionRunProduct.Lanes.Remove(lane);
                                    }

                                    if (productionRunProduct.Lanes.Count == 0)
                                    {
                                        productionRunProduct.ProductionState = productionStates
                                            .First(ps => ps.Code == "finished");
                                    }

                                    continue;
                                }

                                if (plan.CurrentBatch.Id == plan.TargetBatch.Id)
                                {
                                    continue;
                                }

                                // The product's lanes inside this partition, sorted, form the
                                // slice it contributes to the target batch.
                                var affectedLanes = productionRunProduct.Lanes
                                    .Where(scopeLanes.Contains)
                                    .Distinct()
                                    .OrderBy(x => x)
                                    .ToList();

                                if (affectedLanes.Count == 0)
                                {
                                    continue;
                                }

                                // The product is linked to the target batch once. A new link
                                // stores the slice; an existing link merges it, for example "1,3"
                                // plus [2, 3] becomes "1,2,3".
                                var productBatch = productionRunProduct.ProductionRunProductBatches
                                    .FirstOrDefault(x =>
                                        x.ProductionBatchId == plan.TargetBatch.Id);

                                if (productBatch == null)
                                {
                                    productionRunProduct.ProductionRunProductBatches.Add(
                                        new ProductionRunProductBatchModel(
                                            new ProductionRunProductBatch
                                            {
                                                ProductionBatchId = plan.TargetBatch.Id,
                                                ScopeLanesStr = string.Join(',', affectedLanes)
                                            },
                                            productionRunProduct));
                                }
                                else
                                {
                                    productBatch.ScopeLanesStr = string.Join(',',
                                        productBatch.ScopeLanes
                                            .Concat(affectedLanes)
                                            .Distinct()
                                            .OrderBy(x => x));
                                }
                            }
                        }
                    }

                    // A batch kept in place may serve several partitions, so each is retargeted
                    // only once, using the activating supply and the resolved algorithm.
                    var retargetedBatches = batchPlan
                        .Where(x => x.AffectsPreviousBatch)
                        .Select(x => x.CurrentBatch!)
                        .DistinctBy(batch => batch.Id);

                    foreach (var retargetedBatch in retargetedBatches)
                    {
                        await RetargetEmptyProductionBatchAsync(
                            retargetedBatch,
                            model,
                            supply,
                            tradeLotCodeAlgorithm);
                    }

                    // Zones that the activation takes away from the supplies running before it.
                    var outgoingZoneIds = transitions
                        .SelectMany(transition => transition.OutgoingZoneIds)
                        .ToHashSet(StringComparer.Ordinal);

                    // The list is taken before any IsNext flag is changed below, so it holds the
                    // supplies that were next when the call started.
                    var previousNextSupplies = model.SuppliesInScope(affectedPartitions)
                        .Where(x => x.IsNext)
                        .ToList();

                    var finishedSupplyStatus = productionRunSupplyStatuses
                        .First(s => s.Code == "finished");

                    foreach (var previousNextSupply in previousNextSupplies)
                    {
                        var finishedZoneIds = previousNextSupply.ZoneIds
                            .Intersect(outgoingZoneIds)
                            .ToList();

                        // A supply that loses all its zones is finished and no longer next.
                        // Example: zones [Z1, Z2] with outgoing {Z1, Z2, Z5} finish the supply,
                        // while [Z1, Z3] keeps running with [Z3].
                        if (finishedZoneIds.Count == previousNextSupply.ZoneIds.Count)
                        {
                            previousNextSupply.IsNext = false;
                            previousNextSupply.ProductionRunSupplyStatus = finishedSupplyStatus;
                            continue;
                        }

                        foreach (var finishedZoneId in finishedZoneIds)
                        {
                            previousNextSupply.ZoneIds.Remove(finishedZoneId);
                        }
                    }

                    // The activated supply becomes active and stops being the next one.
                    supply.ProductionRunSupplyStatus = productionRunSupplyStatuses
                        .First(s => s.Code == "active");

                    supply.IsNext = false;

                    // For each partition, the activated supply's zones inside it are linked to the
                    // partition's target batch; partitions that share none of its zones are
                    // skipped.
                    foreach (var plan in batchPlan)
                    {
                        var affectedZoneIds = plan.Partition.Zones
                            .Select(z => z.Id)
                            .Where(supply.ZoneIds.Contains)
                            .Distinct()
                            .OrderBy(x => x)
                            .ToList();

                        if (affectedZoneIds.Count == 0)
                        {
                            continue;
                        }

                        // A new supply batch stores the zone slice, while an existing one merges
                        // it with its stored zones, sorted and without duplicates.
                        var productionRunSupplyBatch = supply.ProductionRunSupplyBatches
                            .FirstOrDefault(x => x.ProductionBatchId == plan.TargetBatch.Id);

                        if (productionRunSupplyBatch == null)
                        {
                            supply.ProductionRunSupplyBatches.Add(
                                new ProductionRunSupplyBatchModel(
                                    new ProductionRunSupplyBatch
                                    {
                                        ProductionBatchId = plan.TargetBatch.Id,
                                        ScopeZonesStr = string.Join(',', affectedZoneIds)
                                    },
                                    supply));
                        }
                        else
                        {
                            productionRunSupplyBatch.ScopeZonesStr = string.Join(',',
                                productionRunSupplyBatch.ScopeZoneIds
                                    .Concat(affectedZoneIds)
                                    .Distinct()
                                    .OrderBy(x => x));
                        }
                    }

                    var previousZoneIds = model.SuppliesInScope(affectedPartitions)
                        .Where(zone => zone.Id != productionRunSupplyId);

                    foreach (var x in previousZoneIds)
                        x.IsNext = false;

                    var nextZone = model.SuppliesInScope(affectedPartitions)
                        .Where(s2 => s2.Id != productionRunSupplyId);

                    foreach (var s in nextZone)
                        s.IsNext = true;

                    // A single save writes the whole changed run graph, including batches,
                    // products and supplies.
                    await SaveAsync(model.GetEntity());

                    // Only a transaction this method opened is committed; an outer one is left for
                    // its owner.
                    if (transaction != null)
                    {
                        await transaction.CommitAsync();
                    }
                }
                catch (Exception ex)
                {
                    // Only this method's own transaction is rolled back, and the bare throw keeps
                    // the original exception and stack trace for the caller.
                    if (transaction != null)
                    {
                        await transaction.RollbackAsync();
                    }

                    throw;
                }
                finally
                {
                    // Disposes only the transaction this method opened, on success and on failure
                    // alike.
                    if (transaction != null)
                    {
                        transaction.Dispose();
                    }
                }
            }
            finally
            {
                // Released in the outer finally, so the gate is freed even when the transaction
                // could not be started.
                _saveGate.Release();
            }
        }
    }
}
