/*
 * Builds the production-result rows of a supply reconciliation from two sources: allocations in
 * the production documents linked to each batch, and the classifier grading results stored on the
 * RP document. Packaged finished-product outputs are added directly to each batch's output list.
 * By-product (defect) and breakage (liquid) results are first collected as one seed per batch.
 * AddResultFromCurrentStructure then turns the seeds into a ProductionResultVM with its batch
 * allocation rows. The code reads _productionDocumentsByBatch and Document and writes
 * _resultPersistence, state it shares with the rest of the partial class.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Dtos;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Services;
using Bralebex.Reporting;
using Bralebex.UI;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class DocumentRPDetailVM : ObservableObject
{
    /// <summary>
    /// Adds one output allocation row per batch for each group of packaged-egg finished-product
    /// allocations. Groups are keyed by allocation egg size, product and product defect. Unlike the
    /// defect and liquid results, these rows are attached straight to the batch and never pass
    /// through a ProductionResultVM.
    /// </summary>
    private void AddFinishedProductOutputsFromProductionDocuments(SupplyReconciliationVM supply)
    {
        foreach (ProductionBatchReconciliationVM batch in supply.ProductionBatches)
        {
            // Pré-calcular índice de linhas por Id para evitar IndexOf (O(n)) dentro de lambdas
            IReadOnlyDictionary<Guid, DocumentLine> lineById;
            // A batch with no production document gets no finished-product rows at all.
            if (!_productionDocumentsByBatch.TryGetValue(batch.Id, out Document? batchDocument)) continue;
            lineById = GetDocumentLineById(batchDocument);

            // Each allocation is resolved to its line through the prebuilt map, so an allocation
            // whose DocumentLineId is not in the batch document makes the indexer throw.
            // ClassifierResultId is always null here, so groups split only by size, product and
            // defect.
            IEnumerable<IGrouping<(Guid? EggSizeId, Guid ProductId, Guid? EggDefectId, Guid? DocumentEggGradingResultId), (DocumentLineAllocation Allocation, DocumentLine Line, Product Product, Guid? ClassifierResultId)>> finishedProductAllocations = FindSourceResultAllocations(
                    batch.Id,
                    DocumentLineType.FinishedProduct)
                .Select(item => (Allocation: item,
                    Line: lineById[item.DocumentLineId!.Value],
                    Product: lineById[item.DocumentLineId!.Value].Product,
                    ClassifierResultId: (Guid?)null))
                .Where(item => item.Product.ProductTypeId == ProductType.PackagedEggId)
                .ToList()
                .GroupBy(item => (item.Allocation.EggSizeId, item.Product.Id!.Value, item.Product.EggDefectId, item.ClassifierResultId));

            foreach (IGrouping<(Guid? EggSizeId, Guid ProductId, Guid? EggDefectId, Guid? DocumentEggGradingResultId), (DocumentLineAllocation Allocation, DocumentLine Line, Product Product, Guid? ClassifierResultId)> productGroup in finishedProductAllocations)
            {
                // Uses the first non-blank product name in the group, or a generic label when
                // every name is blank.
                string name = productGroup.Select(x => x.Product.Name)
                    .FirstOrDefault(x => !string.IsNullOrWhiteSpace(x)) ?? "Produto acabado";
                // Uses the first non-blank reference, or the product id as text when none exists.
                string code = productGroup.Select(x => x.Product.Reference)
                    .FirstOrDefault(x => !string.IsNullOrWhiteSpace(x)) ?? productGroup.Key.ProductId.ToString();
                // The quantity is the raw allocation quantity, summed without converting to the
                // base unit.
                decimal qty = productGroup.Sum(x => x.Allocation.Quantity);
                // Nullable so that a single failed conversion can mark the whole group's egg
                // equivalent as unknown rather than partially summed.
                decimal? recordedDuringProductionQty = 0m;

                foreach (var recordedAllocation in productGroup)
                {
                    try
                    {
                        recordedDuringProductionQty = recordedDuringProductionQty +
                                                      GetFinishedProductEggEquivalent(
                                                          recordedAllocation.Line,
                                                          recordedAllocation.Allocation,
                                                          $"produto de saída {name} do lote {batch.BatchCode}");
                    }
                    catch (InvalidOperationException)
                    {
                        // Once any line cannot be converted, the group total becomes null and the
                        // remaining lines are not tried.
                        recordedDuringProductionQty = null;
                        break;
                    }
                }

                // Uses the first non-blank defect code, or an empty string for products without a
                // defect.
                string defectCode = productGroup.Select(x => x.Product.EggDefect?.Code)
                    .FirstOrDefault(x => !string.IsNullOrWhiteSpace(x)) ??
                    string.Empty;

                // The adjustment starts at 0, and a change to the row refreshes the whole supply
                // rather than a single result.
                batch.OutputAllocations.Add(new BatchResultAllocationVM(
                    batch.Id,
                    batch.BatchCode,
                    code,
                    name,
                    ProductionResultKind.FinishedProduct,
                    qty,
                    0,
                    supply.RefreshCalculations,
                    defectCode,
                    recordedDuringProductionQty));
            }
        }
    }

    /// <summary>
    /// Builds the result for one defect by-product, such as dirty or cracked eggs. The classifier
    /// target comes from the grading row for defectId, and the per-batch registered quantity comes
    /// from ByProduct allocations of the product.
    /// </summary>
    private void AddDefectResultFromProduction(
        SupplyReconciliationVM supply,
        Product product,
        Guid defectId,
        string code,
        string defaultName,
        ProductionResultKind kind)
    {
        // Base-unit totals per batch. A batch with no matching allocations maps to 0, so every
        // batch still gets a seed.
        Dictionary<Guid, decimal> batchQuantities = supply.ProductionBatches.ToDictionary(
            batch => batch.Id,
            batch => FindSourceResultAllocations(
                    batch.Id,
                    DocumentLineType.ByProduct,
                    productId: product.Id)
                .Sum(x => GetAllocationBaseUnitQuantity(
                    x,
                    $"subproduto {product.Name} do lote {batch.BatchCode}")));

        // With no size and a defect id, this matches only the grading row for this defect that has
        // no size.
        DocumentEggGradingResult? gradingResult = FindDocumentEggGradingResult(
            supply,
            null,
            defectId);

        // Without a grading row the target is 0, and the flag lets the result tell a missing
        // classifier figure apart from a real zero.
        bool hasClassifierQuantity = gradingResult != null;
        decimal classifierQuantity = gradingResult?.Quantity ?? 0;

        List<AllocationSeed> seeds = new();

        foreach (ProductionBatchReconciliationVM batch in supply.ProductionBatches)
        {
            decimal productionQuantity = batchQuantities.GetValueOrDefault(batch.Id);
            IReadOnlyList<DocumentLineAllocation> classifierAllocations = FindSourceResultAllocations(
                batch.Id,
                DocumentLineType.ByProduct,
                productId: product.Id);
            // Looks up a previously accepted quantity for this batch, passing the same allocations
            // that produced productionQuantity.
            decimal? registeredForBatch = GetExistingResultAcceptedBatchQuantity(
                DocumentLineType.ByProduct,
                productId: product.Id,
                eggSizeId: null,
                productionBatchId: batch.Id,
                registeredQuantity: productionQuantity,
                sourceAllocations: classifierAllocations);

            decimal existingQuantity = registeredForBatch ?? productionQuantity;
            // The adjustment is the accepted value minus what production registered. For example,
            // 115 accepted against 120 registered gives -5. When nothing was accepted, the
            // adjustment is 0.
            decimal quantityAdjustment = existingQuantity - productionQuantity;

            seeds.Add(new AllocationSeed(batch, productionQuantity, quantityAdjustment));
        }

        // The recorded total passed here is the sum over all batches, so the seed-sum fallback in
        // AddResultFromCurrentStructure is not used.
        AddResultFromCurrentStructure(
            supply,
            code,
            defaultName,
            kind,
            classifierQuantity,
            seeds,
            new ResultPersistenceInfo(
                supply.ProductionRunSupplyId,
                product,
                null,
                DocumentLineType.ByProduct,
                batchQuantities,
                null),
            batchQuantities.Values.Sum(),
            hasClassifierQuantity: hasClassifierQuantity);
    }

    /// <summary>
    /// Builds the single liquid result from Breakage allocations. It follows the same seed and
    /// adjustment steps as the defect result, with breakageProduct optional.
    /// </summary>
    private void AddLiquidPresentationResult(
        SupplyReconciliationVM supply,
        Product? breakageProduct)
    {
        // Null when there is no breakage product. That null is passed on as the product filter for
        // the allocation lookups.
        Guid? productId = breakageProduct?.Id;

        Dictionary<Guid, decimal> batchQuantities = supply.ProductionBatches.ToDictionary(
            batch => batch.Id,
            batch => FindSourceResultAllocations(
                    batch.Id,
                    DocumentLineType.Breakage,
                    productId: productId)
                .Sum(x => GetAllocationBaseUnitQuantity(
                    x,
                    $"quebra/perda do lote {batch.BatchCode}")));

        // Both criteria null selects the grading row that has neither a size nor a defect.
        DocumentEggGradingResult? gradingResult = FindDocumentEggGradingResult(
            supply,
            null,
            null);

        bool hasClassifierQuantity = gradingResult != null;
        decimal classifierQuantity = gradingResult?.Quantity ?? 0;

        List<AllocationSeed> seeds = new();

        foreach (ProductionBatchReconciliationVM batch in supply.ProductionBatches)
        {
            decimal productionQuantity = batchQuantities.GetValueOrDefault(batch.Id);
            IReadOnlyList<DocumentLineAllocation> classifierAllocations = FindSourceResultAllocations(
                batch.Id,
                DocumentLineType.Breakage,
                productId: productId);
            decimal? registeredForBatch = GetExistingResultAcceptedBatchQuantity(
                DocumentLineType.Breakage,
                productId: productId,
                eggSizeId: null,
                productionBatchId: batch.Id,
                registeredQuantity: productionQuantity,
                sourceAllocations: classifierAllocations);

            decimal existingQuantity = registeredForBatch ?? productionQuantity;
            decimal quantityAdjustment = existingQuantity - productionQuantity;

            seeds.Add(new AllocationSeed(batch, productionQuantity, quantityAdjustment));
        }

        // breakageProduct is passed in two positions of the persistence info, as the product and
        // as the final argument.
        AddResultFromCurrentStructure(
            supply,
            "LIQUID",
            "Líquidos",
            ProductionResultKind.Liquid,
            classifierQuantity,
            seeds,
            new ResultPersistenceInfo(
                supply.ProductionRunSupplyId,
                breakageProduct,
                null,
                DocumentLineType.Breakage,
                batchQuantities,
                breakageProduct),
            batchQuantities.Values.Sum(),
            hasClassifierQuantity: hasClassifierQuantity);
    }

    /// <summary>
    /// Creates a result, builds one BatchResultAllocationVM per seed, and links each row to both
    /// the result and its batch. It then registers the result on the supply and records its
    /// persistence info.
    /// </summary>
    private void AddResultFromCurrentStructure(
        SupplyReconciliationVM supply,
        string code,
        string name,
        ProductionResultKind kind,
        decimal targetQuantity,
        IReadOnlyList<AllocationSeed> allocations,
        ResultPersistenceInfo persistenceInfo,
        decimal? recordedDuringProductionQuantity = null,
        string? batchDisplayCode = null,
        string? batchDisplayName = null,
        bool hasClassifierQuantity = true)
    {
        // When no recorded total is given, it falls back to the sum of the seeds' registered
        // quantities.
        ProductionResultVM result = new(
            code,
            name,
            kind,
            targetQuantity,
            recordedDuringProductionQuantity ?? allocations.Sum(x => x.RegisteredQuantity),
            supply.GetRegisteredSizeQuantityForBatch,
            supply.RefreshCalculations,
            hasClassifierQuantity);

        foreach (AllocationSeed seed in allocations)
        {
            // Each row reports changes to its own result, not to the supply, and shows quantities
            // in the base unit's abbreviation.
            BatchResultAllocationVM batchAllocation = new(
                seed.Batch.Id,
                seed.Batch.BatchCode,
                batchDisplayCode ?? code,
                batchDisplayName ?? name,
                kind,
                seed.RegisteredQuantity,
                seed.QuantityAdjustment,
                result.HandleBatchAllocationChanged,
                GetBaseUnitUom().Abbreviation,
                displayRegisteredQuantity: seed.DisplayRegisteredQuantity);

            result.BatchAllocations.Add(batchAllocation);
            // Egg-size rows belong to the batch's classifier list. Every other kind goes into both
            // output lists as the same instance, so an edit shows in both.
            if (kind == ProductionResultKind.EggSize)
                seed.Batch.ClassifierAllocations.Add(batchAllocation);
            else
            {
                seed.Batch.OutputAllocations.Add(batchAllocation);
                seed.Batch.ClassOutputAllocations.Add(batchAllocation);
            }
        }

        // The indexer overwrites any persistence info already stored for this result instance.
        supply.Results.Add(result);
        _resultPersistence[result] = persistenceInfo;
        // Recalculated last, after every batch allocation has been attached.
        result.RefreshCalculations();
    }

    /// <summary>
    /// A raw egg flagged with the dirty defect.
    /// </summary>
    private static bool IsDirtyProduct(Product product)
        => product.ProductTypeId == ProductType.RawEggId &&
           product.EggDefectId == EggDefect.DirtyId;

    /// <summary>
    /// A raw egg flagged with the cracked defect.
    /// </summary>
    private static bool IsCrackedProduct(Product product)
        => product.ProductTypeId == ProductType.RawEggId &&
           product.EggDefectId == EggDefect.CrackedId;

    /// <summary>
    /// True for raw, graded or packaged eggs, regardless of any defect.
    /// </summary>
    private static bool IsShellEggProduct(Product product)
        => product.ProductTypeId == ProductType.RawEggId ||
           product.ProductTypeId == ProductType.GradedEggId ||
           product.ProductTypeId == ProductType.PackagedEggId;

    /// <summary>
    /// Returns the classifier grading row for the supply's producer site in one category, or null
    /// when there is no document or no match. Both ids null selects the row with no size and no
    /// defect. A null size with a defect selects that defect's row. A size selects that size's row
    /// and ignores eggDefectId.
    /// </summary>
    private DocumentEggGradingResult? FindDocumentEggGradingResult(
        SupplyReconciliationVM supply,
        Guid? eggSizeId,
        Guid? eggDefectId)
    {
        if (Document == null)
            return null;

        // A null result collection is treated as empty.
        List<DocumentEggGradingResult> matches =
            (Document.DocumentEggGradingResults ?? new List<DocumentEggGradingResult>())
            .Where(x =>
                x.EggProducerSiteId == supply.EggProducerSiteId)
            .Where(x => eggSizeId == null && eggDefectId == null
                ? x.EggSizeId == null && x.EggDefectId == null
                : eggSizeId == null
                    ? x.EggSizeId == null && x.EggDefectId == eggDefectId
                    : x.EggSizeId == eggSizeId && x.EggDefectId == null)
            .ToList();

        // Duplicate rows for the same site and category are rejected rather than one being picked.
        if (matches.Count > 1)
        {
            throw new InvalidOperationException(
                $"A RP contém mais do que um resultado da classificadora para o mesmo estabelecimento/categoria ({supply.SupplierCode}).");
        }

        // At most one match remains here, so this returns that row or null.
        return matches.SingleOrDefault();
    }
}
