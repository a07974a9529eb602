/*
 * Validates a production reconciliation document (RP) against the production documents of a run
 * and throws InvalidOperationException at the first rule it breaks. It first loads every
 * referenced product and main unit. It then checks each reconciliation line and allocation,
 * requiring the registered quantity plus the signed allocation adjustments to equal the accepted
 * quantity. Next it checks that manual components do not exceed available stock. Finally it totals
 * production and grading per batch, first from the source documents and then from the
 * reconciliation allocations, requires each batch to balance, and passes the totals to
 * ValidateSiteGraderReconciliation.
 */
using System.Linq.Expressions;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Events;
using Bralebex.Events.Models;
using Bralebex.Core.ValueObjects;
using Bralebex.Persistence;
using Bralebex.Persistence.EFCore;
using Bralebex.Persistence.Interfaces;
using Bralebex.Persistence.Repositories;
using LinqKit;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using System.Security.Cryptography;

namespace Bralebex.Persistence.Services;

public partial class DBDocumentService : DBBaseEntityService<Document, DocumentFilter>, IDocumentService
{
    /// <summary>
    /// Returns nothing on success. Only batch ids in reconcilableBatchIds are totalled and
    /// balanced, while productionDocumentsByBatch and productionBatchesById supply the original
    /// lines, allocations and batch data those checks compare against.
    /// </summary>
    private async Task ValidateProductionReconciliationGraphAsync(
        Document reconciliationDocument,
        Guid productionRunId,
        IReadOnlyDictionary<Guid, Document> productionDocumentsByBatch,
        IReadOnlyDictionary<Guid, ProductionBatch> productionBatchesById,
        IReadOnlySet<Guid> reconcilableBatchIds)
    {
        // Indexes every source allocation by id so reconciliation allocations can find their
        // origin. Allocations without an id are dropped, and two allocations sharing an id make
        // ToDictionary throw ArgumentException.
        var sourceAllocations = productionDocumentsByBatch.Values
            .SelectMany(document => document.DocumentLines ?? new List<DocumentLine>())
            .SelectMany(line => line.DocumentLineAllocations ?? new List<DocumentLineAllocation>())
            .Where(allocation => allocation.Id.HasValue)
            .ToDictionary(allocation => allocation.Id!.Value);

        // Indexes source lines by id, so an origin allocation's line type can be compared with the
        // reconciliation line that adjusts it.
        var sourceLines = productionDocumentsByBatch.Values
            .SelectMany(document => document.DocumentLines ?? new List<DocumentLine>())
            .Where(line => line.Id.HasValue)
            .ToDictionary(line => line.Id!.Value);

        // A reconciliation document with null DocumentLines is treated as having no lines, so only
        // the batch-level checks further down can still fail.
        var lines = reconciliationDocument.DocumentLines ?? new List<DocumentLine>();

        // Sums manual component quantity per exact stock position (product, packaging, origin
        // location, handling unit, lot and unit). Several allocations drawing on the same position
        // are then checked against available stock once, as a total.
        var manualInputQuantityByStockKey = new Dictionary<(Guid ProductId, Guid? ProductPackagingId, Guid LocationId, Guid? HandlingUnitId, Guid LotId, Guid UOMId), decimal>();

        // Gathers product ids from reconciliation lines and from source lines and allocations. The
        // product ids of reconciliation allocations are not gathered, so where they matter they
        // are required to equal their line's product.
        var productIds = lines.Where(line => line.ProductId.HasValue).Select(line => line.ProductId!.Value)
            .Concat(sourceAllocations.Values.Where(allocation => allocation.ProductId.HasValue).Select(allocation => allocation.ProductId!.Value))
            .Concat(sourceLines.Values.Where(line => line.ProductId.HasValue).Select(line => line.ProductId!.Value))
            .Distinct()
            .ToList();

        var productsById = new Dictionary<Guid, Product>();
        var productTypes = new Dictionary<Guid, Guid?>();

        // Loads each distinct product once. A product that cannot be found aborts the whole
        // validation rather than being skipped.
        foreach (var productId in productIds)
        {
            var product = await _productService.FindByIdAsync(productId, ProductUtil.MinimalIncludes)
                ?? throw new InvalidOperationException("A RP contém um produto inexistente.");

            productsById[productId] = product;
            productTypes[productId] = product.ProductTypeId;
        }

        // Main unit ids come from the products of both source and reconciliation allocations. An
        // allocation whose product was not loaded contributes no unit.
        var mainUomIds = sourceAllocations.Values
            .Concat(lines.SelectMany(line => line.DocumentLineAllocations ?? new List<DocumentLineAllocation>()))
            .Select(allocation => allocation.ProductId is not null && productsById.TryGetValue(allocation.ProductId.Value, out var product)
                ? product.UOMId
                : null)
            .Where(id => id.HasValue)
            .Select(id => id!.Value)
            .Distinct()
            .ToList();

        var mainUomsById = new Dictionary<Guid, UOM>();

        // Each main unit must exist. These units and the loaded products are what
        // GetReconciliationBaseUnitQuantity receives throughout the method.
        foreach (var uomId in mainUomIds)
        {
            var uom = await _uomRepository.FindByIdAsync(uomId)
                ?? throw new InvalidOperationException("A RP referencia uma unidade principal inexistente.");

            mainUomsById[uomId] = uom;
        }

        // Validates each line and builds its net adjustment. Lines are checked independently, but
        // manual component quantities accumulate across lines in manualInputQuantityByStockKey.
        foreach (var line in lines)
        {
            // Only these three line types may appear in the reconciliation, so each later branch
            // on line type covers one of them.
            if (line.DocumentLineType is not (DocumentLineType.IndependentProduction or DocumentLineType.PrimaryCrackedReportLine or DocumentLineType.EggProductionBalanceOutput))
                throw new InvalidOperationException("A RP contém um tipo de linha não permitido. Os resultados da classificadora não são linhas de stock.");

            if (line.ProductId is null || !productsById.ContainsKey(line.ProductId.Value))
                throw new InvalidOperationException("A RP contém uma linha de stock sem produto válido.");

            // GraderQuantity must be exactly zero on every reconciliation stock line.
            if (line.GraderQuantity != 0)
                throw new InvalidOperationException("Uma linha de stock RP não pode guardar quantidade da classificadora.");

            if (line.RegisteredQuantity < 0 || line.AcceptedQuantity < 0)
                throw new InvalidOperationException("A RP contém quantidades negativas inválidas.");

            // The product was required to be loaded just above, so the lookup finds it. Any line
            // whose product type is liquid egg is rejected outright.
            if (productTypes.GetValueOrDefault(line.ProductId!.Value) == ProductType.LiquidEggId)
                throw new InvalidOperationException("A RP não suporta linhas de stock de ovo líquido. Líquidos/perdas são reconciliados em número de ovos como quebra.");

            // Both the registered and accepted quantities must pass IsWholeEggQuantity before any
            // adjustment is summed.
            if (!IsWholeEggQuantity(line.RegisteredQuantity) || !IsWholeEggQuantity(line.AcceptedQuantity))
                throw new InvalidOperationException("A RP contém uma quantidade de ovos não inteira.");

            // Sums the signed effect of this line's allocations. For example, with registered 100,
            // one origin-linked allocation of 5 whose direction is -1, and one new allocation of
            // 3, the total is 100 - 5 + 3 = 98, which must equal the accepted quantity.
            decimal signedAdjustment = 0;

            foreach (var allocation in line.DocumentLineAllocations ?? new List<DocumentLineAllocation>())
            {
                if (allocation.Quantity < 0)
                    throw new InvalidOperationException("A RP contém uma alocação negativa inválida.");

                if (allocation.MeasuredMassKg != 0)
                    throw new InvalidOperationException("A RP não suporta massa medida nas alocações.");

                // Every allocation must name a batch in the reconcilable set. The branches below
                // and the totals loop rely on this.
                if (allocation.ProductionBatchId is null || !reconcilableBatchIds.Contains(allocation.ProductionBatchId.Value))
                    throw new InvalidOperationException("A RP contém uma alocação fora dos lotes reconciliáveis.");

                // The base-unit quantity is computed once and reused for both the whole-number
                // check and the adjustment.
                var baseUnitQuantity = GetReconciliationBaseUnitQuantity(allocation, productsById, mainUomsById);

                if (!IsWholeEggQuantity(baseUnitQuantity))
                    throw new InvalidOperationException("A RP contém uma alocação de ovos não inteira.");

                // An allocation with an origin edits an existing source allocation. Batch,
                // product, line type and lot must all match the origin, and its contribution is
                // signed by GetReconciliationAdjustmentDirection.
                if (allocation.OriginDocumentLineAllocationId is not null)
                {
                    if (!sourceAllocations.TryGetValue(allocation.OriginDocumentLineAllocationId.Value, out var originAllocation))
                        throw new InvalidOperationException("A RP referencia uma alocação LP inexistente.");

                    // The pattern fails when DocumentLineId is null, so an origin with no line is
                    // rejected the same way as one whose line is not among the source lines.
                    if (originAllocation.DocumentLineId is not { } originLineId ||
                        !sourceLines.TryGetValue(originLineId, out var originLine))
                        throw new InvalidOperationException("A RP referencia uma linha LP inválida.");

                    if (originAllocation.ProductionBatchId != allocation.ProductionBatchId)
                        throw new InvalidOperationException("A RP altera uma alocação de outro lote de produção.");

                    if (originAllocation.ProductId != allocation.ProductId ||
                        originLine.DocumentLineType != line.DocumentLineType)
                        throw new InvalidOperationException("A RP altera uma alocação LP de produto/tipo incompatível.");

                    if (originAllocation.LotId != allocation.LotId)
                        throw new InvalidOperationException("A RP altera uma alocação LP com lote diferente da origem.");

                    signedAdjustment += GetReconciliationAdjustmentDirection(allocation, originAllocation) * baseUnitQuantity;
                }
                else if (line.DocumentLineType == DocumentLineType.EggProductionBalanceOutput)
                {
                    var product = productsById[line.ProductId!.Value];

                    if (product.ProductTypeId != ProductType.RawEggId
                        || product.EggDefectId != EggDefect.CrackedId
                        || allocation.ProductId != line.ProductId
                        || allocation.OriginLocationId != Location.ProductionId
                        || allocation.DestinationLocationId != Location.BreakageLossId)
                        throw new InvalidOperationException("Nova saída de líquidos/perdas RP com produto/origem/destino inválidos.");

                    signedAdjustment += baseUnitQuantity;
                }
                else if (line.DocumentLineType == DocumentLineType.PrimaryCrackedReportLine)
                {
                    var product = productsById[line.ProductId!.Value];

                    if (product.ProductTypeId != ProductType.RawEggId
                        || (product.EggDefectId != EggDefect.DirtyId && product.EggDefectId != EggDefect.CrackedId)
                        || allocation.ProductId != line.ProductId
                        || allocation.OriginLocationId != Location.ProductionId
                        || allocation.DestinationLocationId is null)
                        throw new InvalidOperationException("Nova saída de sujos/rachados RP com produto/origem/destino inválidos.");

                    signedAdjustment += baseUnitQuantity;
                }
                else if (line.DocumentLineType == DocumentLineType.IndependentProduction)
                {
                    var productType = productTypes.GetValueOrDefault(line.ProductId!.Value);

                    if (productType != ProductType.RawEggId
                        || allocation.ProductId != line.ProductId
                        || allocation.OriginLocationId is null
                        || allocation.DestinationLocationId != Location.ProductionId)
                        throw new InvalidOperationException("Componente manual RP sem produto/origem/destino válida.");

                    // ProductionBatchId was already required to be non-null and reconcilable
                    // above. This check only confirms the batch data was supplied.
                    if (!productionBatchesById.TryGetValue(allocation.ProductionBatchId!.Value, out var productionBatch))
                        throw new InvalidOperationException("Componente manual RP sem lote de produção válido.");

                    var componentProduct = productsById[line.ProductId!.Value];

                    // Only grade A raw egg with no defect qualifies as a manual component.
                    if (componentProduct.EggGradeId != EggGrade.AId || componentProduct.EggDefectId is not null)
                        throw new InvalidOperationException("Componente manual RP tem de ser um produto de ovo cru normal de categoria A.");

                    // A batch with no production system rejects every manual component, even when
                    // the component product also has none.
                    if (productionBatch.EggProductionSystemId is null || componentProduct.EggProductionSystemId != productionBatch.EggProductionSystemId)
                        throw new InvalidOperationException($"Componente manual RP incompatível com o sistema de produção do lote {productionBatch.BatchCode}.");

                    if (allocation.LotId is null)
                        throw new InvalidOperationException("Componente manual RP sem lote de stock rastreável.");

                    // The stock lot is loaded to compare its product, production system, producer
                    // and lay date with the allocation and the batch.
                    var componentStockLot = await _lotService.FindByIdAsync(allocation.LotId.Value)
                        ?? throw new InvalidOperationException("Lote de stock do componente manual RP não encontrado.");

                    if (componentStockLot.ProductId != allocation.ProductId)
                        throw new InvalidOperationException("O lote de stock do componente manual RP não pertence ao produto indicado na alocação.");

                    if (componentStockLot.EggProductionSystemId != productionBatch.EggProductionSystemId)
                        throw new InvalidOperationException($"O lote de stock selecionado não pertence ao sistema de produção do lote {productionBatch.BatchCode}.");

                    // Producer codes are compared after trimming both sides and ignoring case. A
                    // blank batch producer code rejects the component.
                    if (string.IsNullOrWhiteSpace(productionBatch.EggProducerCode)
                        || !string.Equals(componentStockLot.EggProducerCode?.Trim(), productionBatch.EggProducerCode.Trim(), StringComparison.OrdinalIgnoreCase))
                        throw new InvalidOperationException($"O lote de stock selecionado não pertence ao produtor do lote {productionBatch.BatchCode}.");

                    // Compares calendar dates only. A lot laid on the 9th is rejected for a batch
                    // laid on the 10th, while two lots laid on the same day but at different times
                    // pass.
                    if (productionBatch.LayDate is null
                        || componentStockLot.LayDate is null
                        || componentStockLot.LayDate.Value.Date < productionBatch.LayDate.Value.Date)
                        throw new InvalidOperationException($"A data de postura do componente manual é incompatível com o lote {productionBatch.BatchCode}.");

                    if (allocation.UOMId is null)
                        throw new InvalidOperationException("Componente manual RP sem unidade de stock válida.");

                    // The key is built only after lot, origin location and unit have each been
                    // required non-null.
                    var componentStockKey = (
                        allocation.ProductId!.Value,
                        allocation.ProductPackagingId,
                        allocation.OriginLocationId!.Value,
                        allocation.OriginHandlingUnitId,
                        allocation.LotId!.Value,
                        allocation.UOMId!.Value);

                    // Adds the raw allocation.Quantity, not the base-unit quantity. The key
                    // includes the unit, so the later stock comparison takes place in that same
                    // unit.
                    manualInputQuantityByStockKey[componentStockKey] = manualInputQuantityByStockKey.GetValueOrDefault(componentStockKey) + allocation.Quantity;
                    signedAdjustment += baseUnitQuantity;
                }
                else
                {
                    throw new InvalidOperationException("A RP contém um ajuste sem origem LP para um tipo não permitido.");
                }
            }

            // Compares exact decimals, so any remainder left after summing the adjustments fails
            // the line.
            if (line.RegisteredQuantity + signedAdjustment != line.AcceptedQuantity)
                throw new InvalidOperationException("A quantidade apurada da RP não corresponde ao registado mais os ajustes.");
        }

        // For each stock position, queries the stock levels by product, location, handling unit
        // and lot, then narrows them to the key's unit and packaging. A null packaging in the key
        // matches only levels that have no packaging.
        foreach (var (stockKey, quantity) in manualInputQuantityByStockKey)
        {
            var stock = (await _inventoryService.GetStockLevelsAsync(new InventoryFilter
            {
                ProductIds = new List<Guid> { stockKey.ProductId },
                LocationIds = new List<Guid> { stockKey.LocationId },
                HandlingUnitIds = stockKey.HandlingUnitId is null ? null : new List<Guid> { stockKey.HandlingUnitId.Value },
                LotId = stockKey.LotId
            }, true, true))
            .Where(level => level.UOM?.Id == stockKey.UOMId && level.ProductPackaging?.Id == stockKey.ProductPackagingId)
            .ToList();

            // Zero matching levels and several matching levels are both rejected.
            if (stock.Count != 1)
                throw new InvalidOperationException("Não foi possível identificar de forma única o stock atual do componente manual RP.");

            // The summed quantity across all allocations for the position must not exceed the
            // single level's Available.
            if (quantity > stock[0].Available)
                throw new InvalidOperationException("O stock disponível do componente manual RP foi alterado ou é insuficiente. Recarregue a reconciliação.");
        }

        // Maps each reconcilable batch to a site. The distinct sites bound the grading results
        // ValidateDocumentEggGradingResults accepts on this document.
        var productionBatchToSiteId = await GetEggProducerSiteByBatchAsync(productionRunId, reconcilableBatchIds);

        ValidateDocumentEggGradingResults(reconciliationDocument, productionBatchToSiteId.Values.ToHashSet());

        // Seeds every reconcilable batch with zero, so indexing by any batch id in the set never
        // misses and a batch with no allocations still gets balanced at zero.
        var productionByBatch = reconcilableBatchIds.ToDictionary(id => id, _ => 0m);
        var gradingByBatch = reconcilableBatchIds.ToDictionary(id => id, _ => 0m);
        var gradingByBatchSizeProduct = reconcilableBatchIds.ToDictionary(id => id, _ => new Dictionary<Guid, decimal>());
        var liquidByBatch = reconcilableBatchIds.ToDictionary(id => id, _ => 0m);
        var crackedByBatch = reconcilableBatchIds.ToDictionary(id => id, _ => 0m);
        var dirtyByBatch = reconcilableBatchIds.ToDictionary(id => id, _ => 0m);

        // First pass: totals production and grading from the original production documents,
        // skipping batches outside the reconcilable set.
        foreach (var (batchId, document) in productionDocumentsByBatch)
        {
            if (!reconcilableBatchIds.Contains(batchId))
                continue;

            // Maps each output lot to the egg size assigned to it by this batch's fixed-product
            // allocations. A repeated lot with the same size is accepted, but a repeated lot with
            // a different size is rejected.
            var calibrationAllocations = new Dictionary<Guid, Guid>();

            foreach (var productionLine in (document.DocumentLines ?? new List<DocumentLine>())
                .Where(productionLine => productionLine.DocumentLineType == DocumentLineType.EggProductionFixedProduct))
            {
                foreach (var allocation in productionLine.DocumentLineAllocations ?? new List<DocumentLineAllocation>())
                {
                    if (allocation.ProductionBatchId != batchId || allocation.OutputLotId is null || allocation.EggSizeId is null)
                        continue;

                    if (calibrationAllocations.TryGetValue(allocation.OutputLotId.Value, out var existingSizeId)
                        && existingSizeId != allocation.EggSizeId.Value)
                        throw new InvalidOperationException($"O lote de produção {productionBatchesById[batchId].BatchCode} associa o mesmo lote de saída a mais do que um calibre.");

                    calibrationAllocations[allocation.OutputLotId.Value] = allocation.EggSizeId.Value;
                }
            }

            foreach (var line in document.DocumentLines ?? new List<DocumentLine>())
            {
                foreach (var allocation in line.DocumentLineAllocations ?? new List<DocumentLineAllocation>())
                {
                    // Allocations are counted only for the batch whose document is being read,
                    // even when a line carries allocations of other batches.
                    if (allocation.ProductionBatchId != batchId)
                        continue;

                    // Independent production counts as input. The fixed-product, primary cracked
                    // and balance-output line types count as grading output.
                    if (line.DocumentLineType == DocumentLineType.IndependentProduction)
                    {
                        productionByBatch[batchId] += GetReconciliationBaseUnitQuantity(
                            allocation,
                            productsById,
                            mainUomsById);
                    }
                    else if (line.DocumentLineType == DocumentLineType.EggProductionFixedProduct)
                    {
                        // A fixed-product allocation's LotId must be one of the output lots mapped
                        // above, which is what ties it to a size.
                        if (allocation.LotId is null || !calibrationAllocations.TryGetValue(allocation.LotId.Value, out var sizeId))
                            throw new InvalidOperationException($"Não foi possível associar um produto acabado do lote {productionBatchesById[batchId].BatchCode} a um calibre.");

                        // Converts the raw allocation quantity through
                        // GetFinishedProductEggEquivalent, and the result is added both to the
                        // batch total and to the per-size total.
                        var finishedEggEquivalent = GetFinishedProductEggEquivalent(line, allocation.Quantity, $"produto acabado do lote {productionBatchesById[batchId].BatchCode}");

                        gradingByBatch[batchId] += finishedEggEquivalent;
                        gradingByBatchSizeProduct[batchId][sizeId] = gradingByBatchSizeProduct[batchId].GetValueOrDefault(sizeId) + finishedEggEquivalent;
                    }
                    else if (line.DocumentLineType == DocumentLineType.PrimaryCrackedReportLine)
                    {
                        // Prefers the allocation's product and falls back to the line's.
                        // Allocations with no product, or with a liquid egg product, are left out
                        // of every total.
                        var productId = allocation.ProductId ?? line.ProductId;

                        if (productId is not null && productTypes.GetValueOrDefault(productId.Value) != ProductType.LiquidEggId)
                        {
                            var primaryCrackedQuantity = GetReconciliationBaseUnitQuantity(
                                allocation,
                                productsById,
                                mainUomsById);
                            gradingByBatch[batchId] += primaryCrackedQuantity;
                            // Passes the product, which may be absent from productsById and so
                            // null, together with the cracked and dirty accumulators for this
                            // batch.
                            AddDefectQuantity(
                                productsById.GetValueOrDefault(productId.Value),
                                primaryCrackedQuantity,
                                crackedByBatch,
                                dirtyByBatch,
                                batchId);
                        }
                    }
                    else if (line.DocumentLineType == DocumentLineType.EggProductionBalanceOutput)
                    {
                        var liquidQuantity = GetReconciliationBaseUnitQuantity(
                            allocation,
                            productsById,
                            mainUomsById);

                        gradingByBatch[batchId] += liquidQuantity;
                        liquidByBatch[batchId] += liquidQuantity;
                    }
                }
            }
        }

        // Second pass: layers the reconciliation allocations onto the totals. For example, if the
        // source documents produced 200 for a batch and the RP adds a manual component of 10,
        // production becomes 210, and grading must also reach 210.
        foreach (var line in lines)
        {
            foreach (var allocation in line.DocumentLineAllocations ?? new List<DocumentLineAllocation>())
            {
                if (allocation.ProductionBatchId is null || !reconcilableBatchIds.Contains(allocation.ProductionBatchId.Value))
                    continue;

                var batchId = allocation.ProductionBatchId.Value;
                var baseUnitQuantity = GetReconciliationBaseUnitQuantity(
                    allocation,
                    productsById,
                    mainUomsById);

                // Origin-linked allocations use the same direction as in the per-line check. New
                // allocations of the three permitted types count positively.
                var adjustmentDirection = allocation.OriginDocumentLineAllocationId is not null
                    ? GetReconciliationAdjustmentDirection(
                        allocation,
                        sourceAllocations[allocation.OriginDocumentLineAllocationId.Value])
                    : line.DocumentLineType is DocumentLineType.IndependentProduction or DocumentLineType.PrimaryCrackedReportLine or DocumentLineType.EggProductionBalanceOutput
                        ? 1
                        : 0;

                var signedBaseUnitQuantity = adjustmentDirection * baseUnitQuantity;

                // Each of the three permitted line types updates the same totals here as in the
                // first pass, so an adjustment and its origin land in the same accumulators.
                if (line.DocumentLineType == DocumentLineType.EggProductionBalanceOutput)
                {
                    gradingByBatch[batchId] += signedBaseUnitQuantity;
                    liquidByBatch[batchId] += signedBaseUnitQuantity;
                }
                else if (line.DocumentLineType == DocumentLineType.PrimaryCrackedReportLine)
                {
                    gradingByBatch[batchId] += signedBaseUnitQuantity;
                    AddDefectQuantity(
                        productsById.GetValueOrDefault(line.ProductId!.Value),
                        signedBaseUnitQuantity,
                        crackedByBatch,
                        dirtyByBatch,
                        batchId);
                }
                else if (line.DocumentLineType == DocumentLineType.IndependentProduction)
                {
                    productionByBatch[batchId] += signedBaseUnitQuantity;
                }
            }
        }

        // Indexes the reconciliation's batch records by production batch id. Two records for the
        // same batch make ToDictionary throw ArgumentException.
        var reconciliationBatchesById = (reconciliationDocument.DocumentProductionBatches ?? new List<DocumentProductionBatch>())
            .Where(batch => batch.ProductionBatchId is not null)
            .ToDictionary(batch => batch.ProductionBatchId!.Value);

        // For each reconcilable batch, a record must exist and its Quantity must equal the
        // production total, and production must equal grading. For example, production of 1200
        // against grading of 1180 is rejected.
        foreach (var productionBatchId in reconcilableBatchIds)
        {
            if (!reconciliationBatchesById.TryGetValue(productionBatchId, out var reconciliationBatch)
                || reconciliationBatch.Quantity != productionByBatch[productionBatchId])
                throw new InvalidOperationException("A quantidade reconciliada do lote não corresponde aos seus componentes RP.");

            if (productionByBatch[productionBatchId] != gradingByBatch[productionBatchId])
                throw new InvalidOperationException($"A RP não fecha o balanço de ovos do lote {productionBatchesById[productionBatchId].BatchCode}.");
        }

        // Runs only after every batch balances, and receives the per-batch grading, size, cracked,
        // dirty and liquid totals built above.
        ValidateSiteGraderReconciliation(
            reconciliationDocument,
            productionBatchToSiteId,
            gradingByBatch,
            gradingByBatchSizeProduct,
            crackedByBatch,
            dirtyByBatch,
            liquidByBatch);
    }
}
