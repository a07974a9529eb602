/*
 * Turns the reconciliation view models into the persisted shape of the document and provides the
 * helpers used to route new by-product output. BuildDocumentFromViewModels checks its loaded
 * prerequisites and stamps the header. It then rebuilds lines and allocations supply by supply
 * with one running line number, followed by egg grading results and per-batch totals.
 * ApplyNewByProductOutputDirection fills a fresh allocation by borrowing packaging and destination
 * from allocations in the loaded production documents, and attaches a lot built by
 * CreateOutputLotForBatch. CreateSourceAllocationPortions splits a quantity over several source
 * allocations using the weighted allocators AllocateWholeQuantity and AllocateSignedWholeQuantity.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Client.Services;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Events;
using Notification.Wpf;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels
{
    public partial class DocumentRPDetailVM : ObservableObject
    {
        /// <summary>
        /// Splits a quantity across batches in proportion to their weights, counting negative
        /// weights as zero. The returned map has one entry per batch, and its values always add up
        /// to the quantity. Whole quantities get whole shares; fractional ones get shares rounded
        /// to three decimals.
        /// </summary>
        private static Dictionary<Guid, decimal> AllocateWholeQuantity(
            decimal quantity,
            IReadOnlyList<WeightedBatch> weightedBatches)
        {
            // Every batch starts at zero, so batches that receive nothing still appear in the
            // result; ToDictionary throws if two batches share a BatchId.
            var quantities = weightedBatches.ToDictionary(x => x.BatchId, _ => 0m);

            // A zero or negative quantity allocates nothing and returns all zeros.
            if (weightedBatches.Count == 0 || quantity <= 0)
            {
                return quantities;
            }

            // For a fractional quantity, shares are proportional and rounded to three decimals,
            // and the last batch takes whatever is left, so rounding never changes the total.
            if (decimal.Truncate(quantity) != quantity)
            {
                var totalWeight = weightedBatches.Sum(x => Math.Max(0m, x.Weight));

                // With no positive weight there is nothing to proportion by, so the whole
                // fractional quantity goes to the first batch.
                if (totalWeight <= 0)
                {
                    quantities[weightedBatches[0].BatchId] = quantity;
                    return quantities;
                }

                var allocated = 0m;

                for (var i = 0; i < weightedBatches.Count; i++)
                {
                    var item = weightedBatches[i];

                    // Example: 1.25 over weights 1 and 2 gives the first batch 1.25 × 1 / 3 =
                    // 0.41666…, which rounds to 0.417, and the last batch 1.25 − 0.417 = 0.833.
                    var allocation = i == weightedBatches.Count - 1
                        ? quantity - allocated
                        : decimal.Round(
                            quantity * Math.Max(0m, item.Weight) / totalWeight,
                            3,
                            MidpointRounding.AwayFromZero);

                    quantities[item.BatchId] = allocation;
                    allocated += allocation;
                }

                return quantities;
            }

            // From here on the quantity is whole, and every share must stay a whole number of
            // units.
            var positiveWeight = weightedBatches.Sum(x => Math.Max(0m, x.Weight));

            if (positiveWeight <= 0)
            {
                // When no weight is positive, the split is equal: each batch gets the floor of the
                // even share, and the first remainder batches get one more. For example, 10 over 3
                // batches gives 4, 3, 3.
                var equalBase = decimal.Floor(quantity / weightedBatches.Count);
                var remainder = (int)(quantity - equalBase * weightedBatches.Count);

                for (var i = 0; i < weightedBatches.Count; i++)
                {
                    quantities[weightedBatches[i].BatchId] = equalBase + (i < remainder ? 1 : 0);
                }

                return quantities;
            }

            // Largest-remainder split: each batch first gets the floor of its exact proportional
            // share, and the leftover fraction is kept to decide who receives the remaining units.
            var allocationsWithFractions = weightedBatches
                .Select((item, index) =>
                {
                    var fractional = quantity * Math.Max(0m, item.Weight) / positiveWeight;
                    var floor = decimal.Floor(fractional);

                    return new
                    {
                        item.BatchId,
                        Index = index,
                        Floor = floor,
                        Fraction = fractional - floor
                    };
                })
                .ToList();

            // Units lost to flooring; there are fewer of them than batches, since each floor drops
            // less than one unit.
            var remaining = (int)(quantity - allocationsWithFractions.Sum(x => x.Floor));

            // Leftover units go one each to the batches with the largest fractions, with ties
            // going to the earlier batch. Example: 10 over weights 1, 1, 1 gives exact shares of
            // 3.333…, floors of 3, one leftover unit, and a result of 4, 3, 3.
            var additionalUnits = allocationsWithFractions
                .OrderByDescending(x => x.Fraction)
                .ThenBy(x => x.Index)
                .Take(remaining)
                .Select(x => x.BatchId)
                .ToHashSet();

            foreach (var allocation in allocationsWithFractions)
            {
                quantities[allocation.BatchId] =
                    allocation.Floor + (additionalUnits.Contains(allocation.BatchId) ? 1 : 0);
            }

            return quantities;
        }

        /// <summary>
        /// Handles negative quantities by allocating the absolute value and putting the sign back
        /// on each share. For example, −7 over two equal weights gives −4 and −3, and zero yields
        /// all zeros.
        /// </summary>
        private static Dictionary<Guid, decimal> AllocateSignedWholeQuantity(
            decimal quantity,
            IReadOnlyList<WeightedBatch> weightedBatches)
        {
            var sign = Math.Sign(quantity);

            return AllocateWholeQuantity(Math.Abs(quantity), weightedBatches)
                .ToDictionary(x => x.Key, x => x.Value * sign);
        }

        /// <summary>
        /// Returns the first allocation of the product, across the loaded production documents,
        /// whose line is a finished or repacked product line, or null if none matches. With several
        /// matches, the winner depends on the dictionary's enumeration order.
        /// </summary>
        private DocumentLineAllocation? FindProductOutputTemplate(Guid productId)
        {
            foreach (var production in _productionDocumentsByBatch.Values)
            {
                var linesById = GetDocumentLineById(production);

                // Allocations whose line does not resolve have a null Line and fail the type test,
                // so they are dropped.
                var allocation = (production.DocumentLineAllocations ?? [])
                    .Where(x => x.ProductId == productId)
                    .Select(x => new
                    {
                        Allocation = x,
                        Line = ResolveDocumentLine(x, linesById)
                    })
                    .Where(x => x.Line?.DocumentLineType is (
                        DocumentLineType.FinishedProduct or DocumentLineType.RepackedProduct))
                    .Select(x => x.Allocation)
                    .FirstOrDefault();

                if (allocation is not null)
                {
                    return allocation;
                }
            }

            return null;
        }

        /// <summary>
        /// Looks only in the batch's own production document. Returns its first allocation for that
        /// batch on a parent, finished or repacked product line, or null if the document is not
        /// loaded or nothing matches.
        /// </summary>
        private DocumentLineAllocation? FindBatchOutputDestinationTemplate(Guid batchId)
        {
            if (!_productionDocumentsByBatch.TryGetValue(batchId, out var production))
            {
                return null;
            }

            var linesById = GetDocumentLineById(production);

            return (production.DocumentLineAllocations ?? [])
                .Where(x => x.ProductionBatchId == batchId)
                .Select(x => new
                {
                    Allocation = x,
                    Line = ResolveDocumentLine(x, linesById)
                })
                .Where(x => x.Line?.DocumentLineType is (
                        DocumentLineType.Parent
                        or DocumentLineType.FinishedProduct
                        or DocumentLineType.RepackedProduct))
                .Select(x => x.Allocation)
                .FirstOrDefault();
        }

        /// <summary>
        /// Builds a new, unsaved output lot for a cracked or dirty product of a production batch,
        /// copying dates, sequence, location, production system, producer code and trade lot from
        /// the batch. Returns null only when the product has no Id; every other missing
        /// prerequisite throws InvalidOperationException.
        /// </summary>
        private Lot? CreateOutputLotForBatch(
            Guid batchId,
            Product product)
        {
            if (product.Id is not { } productId)
            {
                return null;
            }

            if (!_productionBatchesById.TryGetValue(batchId, out var batch))
            {
                throw new InvalidOperationException(
                    "Lote de produção não carregado para criar a saída RP.");
            }

            if (!_productionDocumentsByBatch.TryGetValue(batchId, out var productionDocument))
            {
                throw new InvalidOperationException(
                    "LP do lote de produção não carregado para criar a saída RP.");
            }

            var lotType = _industryEggLotType
                ?? throw new InvalidOperationException(
                    "Tipo de lote de ovos de indústria não carregado.");

            // The series comes from the production document first and falls back to the batch's
            // series.
            var sourceSeries = productionDocument.Series
                ?? batch.Series
                ?? throw new InvalidOperationException(
                    "Série da produção não carregada para criar a saída RP.");

            if (!_productionTradeLotsByBatchId.TryGetValue(batchId, out var tradeLot))
            {
                throw new InvalidOperationException(
                    $"Não foi possível identificar o lote comercial {batch.TradeLotCode} do lote {batch.BatchCode}.");
            }

            string codeSuffix;

            // The code suffix is chosen by the product's egg defect. Any product that is neither
            // cracked nor dirty is rejected, so only those two by-products can get a lot here.
            if (product.EggDefectId == EggDefect.CrackedId)
            {
                codeSuffix = "D";
            }
            else if (product.EggDefectId == EggDefect.DirtyId)
            {
                codeSuffix = "I";
            }
            else
            {
                throw new InvalidOperationException(
                    $"O produto {product.Name} não corresponde a uma saída suja/rachada suportada pela RP.");
            }

            // Example: batch code B12 with a cracked product gives the code B12-D.
            var code = $"{batch.BatchCode}-{codeSuffix}";

            return new Lot
            {
                Product = product,
                Series = sourceSeries,
                Code = code,
                ProductionBatch = batch,
                ProductionDate = batch.ProductionDate,
                SequenceNumber = batch.LotSequenceNumber,
                LotType = lotType,
                PackingCenterLocation = batch.PackingCenterLocation,
                EggProductionSystem = batch.EggProductionSystem,
                EggProducerCode = batch.EggProducerCode,
                LayDate = batch.LayDate,
                BestBeforeDate = null,
                TradeLot = tradeLot
            };
        }

        /// <summary>
        /// Prepares a new by-product allocation that moves stock from the production location to a
        /// destination borrowed from existing production allocations, using a freshly built lot.
        /// Throws when the production location or any destination cannot be found.
        /// </summary>
        private void ApplyNewByProductOutputDirection(
            DocumentLineAllocation allocation,
            Guid batchId,
            Product product)
        {
            var originLocation = _productionLocation
                ?? throw new InvalidOperationException("Local de produção não carregado.");

            var productTemplate = product.Id is { } productId
                ? FindProductOutputTemplate(productId)
                : null;

            // The product's template supplies the destination only when it has a
            // DestinationLocationId; otherwise the batch's own output allocation is used. The
            // chosen template's DestinationLocation must be loaded, or the next step throws.
            var destinationTemplate = productTemplate?.DestinationLocationId is not null
                ? productTemplate
                : FindBatchOutputDestinationTemplate(batchId);

            var destinationLocation = destinationTemplate?.DestinationLocation
                ?? throw new InvalidOperationException(
                    "Não foi possível identificar o local de destino para criar uma nova saída RP.");

            // Packaging comes from the product template only; without one it is set to null, even
            // when the destination came from the batch template.
            allocation.ProductPackagingId = productTemplate?.ProductPackagingId;
            allocation.ProductPackaging = productTemplate?.ProductPackaging;

            // The allocation points at a new Lot object instead of an existing lot Id;
            // CreateOutputLotForBatch returns null for a product without an Id.
            allocation.LotId = null;
            allocation.Lot = CreateOutputLotForBatch(batchId, product);

            // The output lot and both handling units are cleared so that no values previously on
            // this allocation survive.
            allocation.OutputLotId = null;
            allocation.OutputLot = null;

            allocation.OriginLocationId = originLocation.Id;
            allocation.OriginLocation = originLocation;
            allocation.OriginHandlingUnitId = null;
            allocation.OriginHandlingUnit = null;

            allocation.DestinationLocationId = destinationLocation.Id;
            allocation.DestinationLocation = destinationLocation;
            allocation.DestinationHandlingUnitId = null;
            allocation.DestinationHandlingUnit = null;
        }

        /// <summary>
        /// Splits a quantity over the production source allocations, weighting each source by its
        /// base-unit quantity.
        /// </summary>
        private IReadOnlyList<SourceAllocationPortion> CreateSourceAllocationPortions(
            decimal quantity,
            IReadOnlyList<DocumentLineAllocation> sourceAllocations)
        {
            // With no source, the whole quantity becomes one portion with a null source. With one
            // source, it all goes to that source, and no Id is needed.
            if (sourceAllocations.Count == 0)
            {
                return
                [
                    new SourceAllocationPortion(null, quantity)
                ];
            }

            if (sourceAllocations.Count == 1)
            {
                return
                [
                    new SourceAllocationPortion(sourceAllocations[0], quantity)
                ];
            }

            // Ids are required from here on because they key the weighted split.
            if (sourceAllocations.Any(x => x.Id is null))
            {
                throw new InvalidOperationException(
                    "Alocação de origem da produção sem Id persistido.");
            }

            // Weights are each source's base-unit quantity, with negatives counted as zero.
            // Example: 10 over sources of 30 and 70 gives 3 and 7, and −10 gives −3 and −7.
            var quantityBySourceId = AllocateSignedWholeQuantity(
                quantity,
                sourceAllocations
                    .Select(x => new WeightedBatch(
                        x.Id!.Value,
                        Math.Max(0m, GetAllocationBaseUnitQuantity(x, "alocação LP de origem"))))
                    .ToList());

            // Sources that receive zero are left out of the portions.
            var result = sourceAllocations
                .Select(source => new SourceAllocationPortion(
                    source,
                    quantityBySourceId[source.Id!.Value]))
                .Where(x => x.Quantity != 0m)
                .ToList();

            // The list is empty only when the quantity is zero, because the shares always add up
            // to it; the single zero portion on the first source keeps the result non-empty.
            if (result.Count == 0)
            {
                result.Add(new SourceAllocationPortion(sourceAllocations[0], quantity));
            }

            return result;
        }

        /// <summary>
        /// Creates a batch reconciliation view model, appends it to the supply's ProductionBatches
        /// and returns the same instance.
        /// </summary>
        private static ProductionBatchReconciliationVM AddBatch(
            SupplyReconciliationVM supply,
            Guid id,
            string batchCode,
            string tradeLotCode,
            DateTime layDate,
            DateTime startedAt)
        {
            var batch = new ProductionBatchReconciliationVM(
                id,
                batchCode,
                tradeLotCode,
                layDate,
                startedAt);

            supply.ProductionBatches.Add(batch);

            return batch;
        }

        /// <summary>
        /// Rewrites the loaded Document from the current view-model state; finalize selects the
        /// finished status instead of draft. Every check in this method runs before the first
        /// assignment, so a failed check leaves the document unchanged.
        /// </summary>
        private void BuildDocumentFromViewModels(bool finalize)
        {
            var document = Document ?? throw new InvalidOperationException(
                "Reconciliação não carregada.");

            var documentType = _reconciliationDocumentType
                ?? throw new InvalidOperationException(
                    "Tipo de documento RP não carregado.");

            var documentStatus = finalize
                ? _finishedDocumentStatus
                : _draftDocumentStatus;

            if (documentStatus is null)
            {
                throw new InvalidOperationException(
                    "Estado de documento não carregado.");
            }

            if (document.Series?.Id is null)
            {
                throw new InvalidOperationException(
                    "A reconciliação não tem uma série válida.");
            }

            if (document.ProductionRunId is null)
            {
                throw new InvalidOperationException(
                    "A reconciliação não está associada a uma produção.");
            }

            document.DocumentTypeId = documentType.Id;
            document.DocumentType = documentType;
            // Taking .Date drops the time of day from the selected date.
            document.Date = SelectedDate.Date;
            document.EggGraderId = SelectedEggGrader?.Id;
            document.EggGrader = SelectedEggGrader;
            document.DocumentStatusId = documentStatus.Id;
            document.DocumentStatus = documentStatus;

            // Lines and allocations are rebuilt from scratch and then replace the document's
            // collections.
            var lines = new List<DocumentLine>();
            var allocations = new List<DocumentLineAllocation>();

            // A single counter is passed by reference to every helper, starting at 1, so numbering
            // continues from one supply's lines into the next.
            var lineNumber = 1;

            foreach (var supply in Supplies)
            {
                AddInputDocumentLines(
                    supply,
                    lines,
                    allocations,
                    ref lineNumber);

                // Results are written after the supply's input lines, and results without a
                // persistence entry are skipped.
                foreach (var result in supply.Results)
                {
                    if (!_resultPersistence.TryGetValue(result, out var persistence))
                    {
                        continue;
                    }

                    // Configured egg size results get no document line; they are represented by
                    // the egg grading results built below.
                    if (result.Kind == ProductionResultKind.ConfiguredSize)
                    {
                        continue;
                    }

                    // Liquid results become breakage lines, and every other remaining kind goes
                    // through AddResultDocumentLine.
                    if (result.Kind == ProductionResultKind.Liquid)
                    {
                        AddBreakageDocumentLine(
                            result,
                            persistence,
                            lines,
                            allocations,
                            ref lineNumber);

                        continue;
                    }

                    AddResultDocumentLine(
                        result,
                        persistence,
                        lines,
                        allocations,
                        ref lineNumber);
                }
            }

            document.DocumentLines = lines;
            document.DocumentLineAllocations = allocations;
            document.DocumentEggGradingResults = BuildDocumentEggGradingResults();

            // There is one entry per production batch Id: a batch listed under several supplies is
            // merged, and its reconciled input quantities are summed.
            document.DocumentProductionBatches = Supplies
                .SelectMany(x => x.ProductionBatches)
                .GroupBy(x => x.Id)
                .Select(x =>
                {
                    var quantity = x.Sum(b => b.ReconciledInputQuantity);

                    return new DocumentProductionBatch
                    {
                        DocumentId = document.Id,
                        ProductionBatchId = x.Key,
                        Quantity = quantity,
                        ProductionDocumentUpdatedAtBaseline =
                            _loadedProductionDocumentUpdatedAtByBatch.TryGetValue(
                                x.Key,
                                out var updatedAt)
                                ? updatedAt
                                : null
                    };
                })
                .ToList();

            document.TotalQuantity = Supplies.Sum(x => x.TotalComponentQuantity);
        }

        /// <summary>
        /// Builds one egg grading result for each persisted result that has a classifier quantity,
        /// excluding finished-product results. An existing entity is reused when
        /// FindDocumentEggGradingResult finds a match for the supply, size and defect.
        /// </summary>
        private List<DocumentEggGradingResult> BuildDocumentEggGradingResults()
        {
            var results = new List<DocumentEggGradingResult>();

            foreach (var supply in Supplies)
            {
                foreach (var result in supply.Results)
                {
                    if (!_resultPersistence.TryGetValue(result, out var persistence)
                        || result.Kind == ProductionResultKind.FinishedProduct
                        || !result.HasClassifierQuantity)
                    {
                        continue;
                    }

                    // Only configured size results carry an egg size; all other kinds, including
                    // dirty and cracked, are stored with a null size.
                    var eggSizeId = result.Kind != ProductionResultKind.ConfiguredSize
                        ? null
                        : persistence.EggSize?.Id;

                    // A defect is set only for dirty and cracked results, so a configured size
                    // result has a size but no defect.
                    Guid? eggDefectId = result.Kind switch
                    {
                        ProductionResultKind.Dirty => EggDefect.DirtyId,
                        ProductionResultKind.Cracked => EggDefect.CrackedId,
                        _ => null
                    };

                    var existing = FindDocumentEggGradingResult(
                                       supply,
                                       eggSizeId,
                                       eggDefectId)
                                   ?? new DocumentEggGradingResult();

                    existing.DocumentId = Document?.Id;
                    existing.EggProducerSiteId = supply.EggProducerSiteId;
                    existing.EggSizeId = eggSizeId;
                    existing.EggDefectId = eggDefectId;
                    // Quantity is taken from the result's TargetQuantity, and the mass is always
                    // reset to zero.
                    existing.Quantity = result.TargetQuantity;
                    existing.MassKg = 0;

                    results.Add(existing);
                }
            }

            return results;
        }
    }
}
