/*
 * Rebuilds the reconciliation view models of a supply from saved production documents. Manual
 * components come from the open document's allocations that have no registered line quantity and
 * no origin allocation, each paired with its current available stock. Configured size results are
 * built per egg size from per-batch input allocations and the document's grading result.
 * Finished-product allocations on those inputs' output lots become per-batch class outputs. Batch
 * lookups read _productionDocumentsByBatch, so a batch without an entry there yields nothing.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Exceptions;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.UI.Wpf;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class DocumentRPDetailVM : ObservableObject
{
    /// <summary>
    /// Links finished products to an egg size through lots: it gathers the output lot ids of the
    /// size's input allocations, then keeps the batch's finished-product allocations whose output
    /// lot is among them. For example, inputs on lots A and B and outputs on lots B and C leave
    /// only the output on B.
    /// </summary>
    private IReadOnlyList<DocumentLineAllocation> FindConfiguredFinishedProductAllocations(Guid batchId, Guid eggSizeId, Guid? productId = null)
    {
        var outputLotIds = FindSourceInputAllocationsForEggSize(batchId, eggSizeId)
            .Where(x => x.OutputLotId.HasValue)
            .Select(x => x.OutputLotId!.Value)
            .ToHashSet();

        // With no input lots nothing can match, so the finished-product query is skipped.
        if (outputLotIds.Count == 0)
            return [];

        return FindSourceResultAllocations(batchId, DocumentLineType.FinishedProduct, productId, null)
            .Where(x => x.OutputLotId.HasValue && outputLotIds.Contains(x.OutputLotId.Value))
            .OrderBy(x => x.Id)
            .ToList();
    }

    /// <summary>
    /// Works only on the batch's own production document. A null productId or eggSizeId means no
    /// filter on that field, and ordering by Id keeps results in a stable order.
    /// </summary>
    private IReadOnlyList<DocumentLineAllocation> FindSourceResultAllocations(Guid batchId, DocumentLineType lineType, Guid? productId = null, Guid? eggSizeId = null)
    {
        if (!_productionDocumentsByBatch.TryGetValue(batchId, out var batchDocument))
            return [];

        // Null line or allocation collections count as empty, and lines without an Id can never be
        // matched, so they are dropped here.
        var lineIds = (batchDocument.DocumentLines ?? [])
            .Where(x => x.Id != null && x.DocumentLineType == lineType)
            .Select(x => x.Id!.Value)
            .ToHashSet();

        // The ProductionBatchId check drops allocations of other batches that share the same
        // document lines.
        return (batchDocument.DocumentLineAllocations ?? [])
            .Where(x => x.DocumentLineId != null && lineIds.Contains(x.DocumentLineId.Value))
            .Where(x => x.ProductionBatchId == batchId)
            .Where(x => productId == null || x.ProductId == productId)
            .Where(x => eggSizeId == null || x.EggSizeId == eggSizeId)
            .OrderBy(x => x.Id)
            .ToList();
    }

    /// <summary>
    /// Recreates manually added components and appends them to the supply's batches; nothing
    /// happens when no document is loaded.
    /// </summary>
    private async Task AddManualComponentsFromDocumentAsync(SupplyReconciliationVM supply)
    {
        if (Document == null)
            return;

        var lineById = GetDocumentLineById(Document);
        // An allocation counts as a manual component only if its batch belongs to this supply, its
        // line has zero registered quantity, it has no origin allocation and its quantity is
        // positive.
        var manualComponents = (Document.DocumentLineAllocations ?? [])
            .Select(x => new { Allocation = x, Line = ResolveDocumentLine(x, lineById) })
            .Where(x => x.Allocation.ProductionBatchId != null)
            .Where(x => supply.ProductionBatches.Any(batch => batch.Id == x.Allocation.ProductionBatchId!.Value))
            .Where(x => x.Line.RegisteredQuantity == 0)
            .Where(x => x.Allocation.OriginDocumentLineAllocationId == null)
            .Where(x => x.Allocation.Quantity > 0)
            .ToList();

        foreach (var item in manualComponents)
        {
            var allocation = item.Allocation;
            // Missing product, unit or source location throws and stops the whole load instead of
            // skipping the one component.
            var product = RequirePersistedProduct(allocation.Product, "componente manual guardado");
            var uom = RequirePersistedUom(allocation.UOM, "componente manual guardado");
            var location = allocation.OriginLocation
                ?? throw new InvalidOperationException("Componente manual guardado sem localização de origem.");
            if (location.Id == null)
                throw new InvalidOperationException("Componente manual guardado com localização de origem inválida.");

            // The filter narrows the stock query, and the match below still requires every key to
            // be equal, with null equal only to null. A row for another packaging or lot is
            // therefore never used.
            var stock = (await _inventoryService.GetStockLevelsAsync(new InventoryFilter
            {
                ProductIds = [product.Id!.Value],
                ProductPackagingIds = allocation.ProductPackagingId != null ? [allocation.ProductPackagingId.Value] : null,
                LocationIds = [location.Id.Value],
                HandlingUnitIds = allocation.OriginHandlingUnitId != null ? [allocation.OriginHandlingUnitId.Value] : null,
                LotId = allocation.LotId,
                IncludeVirtual = false
            }, false, true)).FirstOrDefault(x =>
                x.Product.Id == product.Id
                && x.ProductPackaging?.Id == allocation.ProductPackagingId
                && x.Location.Id == allocation.OriginLocationId
                && x.HandlingUnit?.Id == allocation.OriginHandlingUnitId
                && x.Lot?.Id == allocation.LotId
                && x.UOM.Id == uom.Id);
            // Requested quantity and available stock are both in base units, so they can be
            // compared directly.
            var requestedQuantity = GetAllocationBaseUnitQuantity(allocation, "componente manual guardado");
            var batch = supply.ProductionBatches.FirstOrDefault(x => x.Id == allocation.ProductionBatchId);
            if (batch == null)
                continue;

            // The saved allocation id becomes the component's identity, so it maps back to the
            // stored allocation; a fresh Guid is used only when the allocation has none.
            var recordedQuantity = allocation.Id ?? Guid.NewGuid();
            var sourceKey = BuildStockSourceKey(product, allocation.ProductPackaging, location, allocation.OriginHandlingUnit, allocation.Lot, uom);
            var component = new ProductionComponentVM(
                recordedQuantity,
                sourceKey,
                ProductionComponentKind.Raw,
                product.Name,
                allocation.Lot?.Code ?? allocation.OriginHandlingUnit?.HandlingUnitIdentifier ?? location.Name,
                0,
                requestedQuantity,
                stock == null ? 0 : stock.Available * GetUomToBaseFactor(stock.Product, stock.UOM),
                true,
                supply.RefreshCalculations);

            // Persistence info is keyed by the component instance, so saving must look components
            // up with this same object.
            batch.Components.Add(component);
            _componentPersistence[component] = new ComponentPersistenceInfo(
                supply.ProductionRunSupplyId,
                product,
                allocation.ProductPackaging,
                uom,
                allocation.Lot,
                location,
                allocation.OriginHandlingUnit,
                batch.Id,
                []);
        }
    }

    /// <summary>
    /// For every egg size, adds one configured size result to the supply plus one class output
    /// allocation per batch that has a production document.
    /// </summary>
    private void AddConfiguredSizeResultsFromProductionDocuments(SupplyReconciliationVM supply, IReadOnlyList<ProductionBatch> productionBatches)
    {

        foreach (var eggSize in _eggSizes)
        {
            // Sizes without an Id cannot be matched to allocations and are skipped.
            if (eggSize.Id is not Guid eggSizeId)
                continue;

            // Registered quantity per batch is the base-unit sum of that size's input allocations,
            // so inputs of 300 and 200 give 500. ToDictionary throws if a batch id repeats.
            var registeredByBatch = supply.ProductionBatches.ToDictionary(
                batch => batch.Id,
                batch => FindSourceInputAllocationsForEggSize(batch.Id, eggSizeId)
                    .Sum(x => GetAllocationBaseUnitQuantity(
                        x,
                        $"componente do calibre {eggSize.Name} no lote {batch.BatchCode}")));
            // A missing grading result gives a result quantity of 0, and the final argument passes
            // whether one was found.
            var eggGrading = FindDocumentEggGradingResult(supply, eggSizeId, null);
            var allocationSeeds = supply.ProductionBatches
                .Select(batch => new AllocationSeed(batch, registeredByBatch.GetValueOrDefault(batch.Id), 0m))
                .ToList();

            AddResultFromCurrentStructure(supply,
                eggSize.Code,
                eggSize.Name,
                ProductionResultKind.ConfiguredSize,
                eggGrading?.Quantity ?? 0,
                allocationSeeds,
                new ResultPersistenceInfo(
                    supply.ProductionRunSupplyId,
                    null,
                    eggSize,
                    DocumentLineType.FinishedProduct,
                    registeredByBatch,
                    null),
                null,
                null,
                null,
                eggGrading != null);

            // Output per batch is the egg equivalent of finished products linked by lot to this
            // size. A batch without a document gets no class output at all, not one of zero.
            foreach (var batch in supply.ProductionBatches)
            {
                if (!_productionDocumentsByBatch.TryGetValue(batch.Id, out var batchDocument))
                    continue;

                var lineById = GetDocumentLineById(batchDocument);
                var quantity = FindConfiguredFinishedProductAllocations(batch.Id, eggSizeId)
                    .Sum(allocation => GetFinishedProductEggEquivalent(ResolveDocumentLine(allocation, lineById), allocation, $"saída do calibre {eggSize.Name} no lote {batch.BatchCode}"));

                batch.ClassOutputAllocations.Add(new BatchResultAllocationVM(
                    batch.Id,
                    batch.BatchCode,
                    eggSize.Code,
                    eggSize.Name,
                    ProductionResultKind.ConfiguredSize,
                    quantity,
                    0,
                    supply.RefreshCalculations,
                    GetBaseUnitUom().Abbreviation));
            }
        }
    }

}
