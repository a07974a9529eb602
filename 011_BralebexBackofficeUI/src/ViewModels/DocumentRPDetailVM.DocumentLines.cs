/*
 * Builds the document lines and allocations for a reconciliation document from input components,
 * production results and breakage, turning each gap between a registered and a reconciled quantity
 * into stock movements. The three Add methods follow one pattern. Each sums absolute per-component
 * or per-batch differences into a line quantity. Each splits every signed difference into portions
 * against earlier allocations through CreateSourceAllocationPortions, then routes each portion
 * either by mirroring its source allocation or by locations chosen for that case. Allocations go
 * both into their line's collection and into the caller's flat list, and the shared lineNumber
 * counter advances once per line actually built. The unit helpers turn each quantity into the
 * product's main unit through an exact, reduced integer ratio derived from decimal conversion
 * factors.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Bralebex.Backoffice.UI.ViewModels
{
    public partial class DocumentRPDetailVM : ObservableObject
    {
        /// <summary>
        /// Emits one line per group of input components and one allocation per portion of each
        /// component's signed adjustment. Components without persistence info are dropped, and so
        /// are manual components whose reconciled quantity is not positive. A group's line is built
        /// even when its movement sums to zero, so every surviving group takes a line number.
        /// </summary>
        private void AddInputDocumentLines(SupplyReconciliationVM supply, List<DocumentLine> lines, List<DocumentLineAllocation> allocations, ref int lineNumber)
        {
            foreach (var group in supply.ProductionBatches
                .SelectMany(x => x.Components)
                .Where(x => _componentPersistence.ContainsKey(x))
                .Where(x => !x.IsAddedDuringReconciliation || x.ReconciledQuantity > 0m)
                .GroupBy(component =>
                {
                    // The key puts the added-during-reconciliation flag beside supply, product,
                    // packaging and unit. Manual and registered components of the same product
                    // therefore never share a line, and the first member's flag used for the
                    // description below speaks for the whole group.
                    var info = _componentPersistence[component];
                    return new
                    {
                        SupplyId = info.ProductionRunSupplyId,
                        ProductId = info.Product.Id,
                        PackagingId = info.ProductPackaging?.Id,
                        UomId = info.UOM.Id,
                        IsAddedDuringReconciliation = component.IsAddedDuringReconciliation
                    };
                })
                .ToList())
            {
                var first = group.First();
                var info = _componentPersistence[first];
                // Both checks throw when the product or unit lacks an Id. The component's own unit
                // is used only for allocations that have no source; the line itself uses the base
                // unit.
                var product = RequirePersistedProduct(info.Product, "componente de entrada");
                var uom = RequirePersistedUom(info.UOM, "componente de entrada");
                var baseUnit = GetBaseUnitUom();

                // Registered and reconciled totals are plain sums. The movement instead adds each
                // component's absolute change: a manual component moves its whole reconciled
                // quantity, a registered one only its adjustment. Adjustments of +3 and −2 give a
                // movement of 5, not 1.
                var acceptedQuantity = group.Sum(x => x.ReconciledQuantity);
                var originalQuantity = group.Sum(x => x.RegisteredQuantity);
                var movementQuantity = group.Sum(x => Math.Abs(x.IsAddedDuringReconciliation ? x.ReconciledQuantity : x.AdjustmentQuantity));
                // The line is expressed in the base unit, whatever unit the grouped components
                // were recorded in.
                var line = new DocumentLine
                {
                    DocumentId = Document?.Id,
                    ProductionRunSupplyId = info.ProductionRunSupplyId,
                    DocumentLineType = DocumentLineType.Component,
                    LineNumber = lineNumber++,
                    ProductId = product.Id,
                    Product = product,
                    ProductPackagingId = info.ProductPackaging?.Id,
                    ProductPackaging = info.ProductPackaging,
                    Description = first.IsAddedDuringReconciliation ? $"Componente manual - {product.Name}" : product.Name,
                    ProductReference = product.Reference,
                    RegisteredQuantity = originalQuantity,
                    GraderQuantity = 0m,
                    AcceptedQuantity = acceptedQuantity,
                    Quantity = movementQuantity,
                    OrderedQuantity = originalQuantity,
                    UOMId = baseUnit.Id,
                    UOM = baseUnit,
                    UOMName = baseUnit.Name,
                    UOMAbbreviation = baseUnit.Abbreviation,
                    DocumentLineAllocations = []
                };
                // Fills the main-unit quantity and ratio from the base-unit movement just
                // computed.
                ApplyUomConversion(line, product, baseUnit, movementQuantity);

                foreach (var component in group)
                {
                    var componentInfo = _componentPersistence[component];
                    // The sign is kept here because ApplySourceAdjustmentDirection reads it to
                    // decide whether to reverse the source's route. Only the stored allocation
                    // quantity is made absolute.
                    var adjustment = component.IsAddedDuringReconciliation ? component.ReconciledQuantity : component.AdjustmentQuantity;
                    // Each portion pairs a signed quantity with an optional earlier allocation it
                    // adjusts; a null source means no earlier allocation backs that portion.
                    foreach (var portion in CreateSourceAllocationPortions(adjustment, componentInfo.OriginAllocations))
                    {
                        var source = portion.Source;
                        // A portion without a source is recorded in the component's own unit,
                        // converted from its base-unit amount. A sourced portion stays in the base
                        // unit like the line. Direction lives in the locations, so the stored
                        // quantity is always non-negative.
                        var allocationUom = source is null ? uom : baseUnit;
                        var quantity = source is null
                            ? ConvertBaseUnitToUomQuantity(product, allocationUom, Math.Abs(portion.Quantity))
                            : Math.Abs(portion.Quantity);
                        var allocation = new DocumentLineAllocation
                        {
                            DocumentId = Document?.Id,
                            ProductionBatchId = componentInfo.BatchId,
                            OriginDocumentLineAllocationId = source?.Id,
                            ProductId = product.Id,
                            Product = product,
                            ProductPackagingId = source?.ProductPackagingId ?? componentInfo.ProductPackaging?.Id,
                            ProductPackaging = source?.ProductPackaging ?? componentInfo.ProductPackaging,
                            LotId = source?.LotId ?? componentInfo.Lot?.Id,
                            Lot = source?.Lot ?? componentInfo.Lot,
                            Quantity = quantity,
                            MeasuredMassKg = 0m,
                            UOMId = allocationUom.Id,
                            UOM = allocationUom,
                            UOMName = allocationUom.Name,
                            UOMAbbreviation = allocationUom.Abbreviation
                        };

                        // A sourced portion takes its whole route, locations and handling units,
                        // from the allocation it adjusts.
                        if (source is not null)
                        {
                            ApplySourceAdjustmentDirection(allocation, source, portion.Quantity);
                        }
                        else
                        {
                            // Without a source the route runs from the component's recorded origin
                            // location and handling unit into the production location. If either
                            // location is missing, the whole build stops with an exception.
                            var originLocation = componentInfo.OriginLocation ?? throw new InvalidOperationException("Componente manual sem localização de origem.");
                            var destination = _productionLocation ?? throw new InvalidOperationException("Local de produção não carregado.");
                            allocation.OriginLocationId = originLocation.Id;
                            allocation.OriginLocation = originLocation;
                            allocation.OriginHandlingUnitId = componentInfo.OriginHandlingUnit?.Id;
                            allocation.OriginHandlingUnit = componentInfo.OriginHandlingUnit;
                            allocation.DestinationLocationId = destination.Id;
                            allocation.DestinationLocation = destination;
                        }

                        // Runs after Quantity is final, so the main-unit amount is based on the
                        // converted allocation quantity in allocationUom.
                        ApplyUomConversion(allocation, product, allocationUom, allocation.Quantity);
                        line.DocumentLineAllocations.Add(allocation);
                        allocations.Add(allocation);
                    }
                }

                lines.Add(line);
            }
        }

        /// <summary>
        /// Emits at most one line for a production result, covering every batch in
        /// result.BatchAllocations whose accepted quantity differs from what was registered for
        /// that batch.
        /// </summary>
        private void AddResultDocumentLine(
            ProductionResultVM result,
            ResultPersistenceInfo metadata,
            List<DocumentLine> lines,
            List<DocumentLineAllocation> allocations,
            ref int lineNumber)
        {
            // A result with no product is skipped only when both its target and reconciled
            // quantities are zero. Any other result without a product is treated as an error.
            if (metadata.Product?.Id is null)
            {
                if (result.TargetQuantity == 0m && result.ReconciledQuantity == 0m)
                {
                    return;
                }

                throw new InvalidOperationException($"Não foi possível identificar um produto para o resultado {result.Name}.");
            }

            var product = RequirePersistedProduct(metadata.Product, result.Name);
            var baseUnit = GetBaseUnitUom();
            // The registered total covers every batch in the metadata, while the movement below
            // visits only batches listed in result.BatchAllocations.
            var registeredQuantity = metadata.RegisteredQuantityByBatch.Values.Sum();
            // ToDictionary throws if two batch allocations share a BatchId. A batch missing from
            // either map reads as zero through GetValueOrDefault.
            var acceptedByBatch = result.BatchAllocations.ToDictionary(x => x.BatchId, x => x.ComparisonQuantity);
            // Movement is the sum of absolute per-batch differences. Batch A registered 10 and
            // accepted 12, batch B registered 5 and accepted 3: the movement is 2 + 2 = 4,
            // although the net change is zero.
            var movementQuantity = result.BatchAllocations.Sum(x =>
                Math.Abs(acceptedByBatch.GetValueOrDefault(x.BatchId) - metadata.RegisteredQuantityByBatch.GetValueOrDefault(x.BatchId)));
            // When nothing moved, no line is built and no line number is consumed.
            if (movementQuantity == 0m)
            {
                return;
            }

            var line = new DocumentLine
            {
                DocumentId = Document?.Id,
                ProductionRunSupplyId = metadata.ProductionRunSupplyId,
                DocumentLineType = metadata.LineType,
                LineNumber = lineNumber++,
                ProductId = product.Id,
                Product = product,
                Description = result.Name,
                ProductReference = product.Reference,
                RegisteredQuantity = registeredQuantity,
                GraderQuantity = 0m,
                AcceptedQuantity = result.ReconciledQuantity,
                Quantity = movementQuantity,
                OrderedQuantity = registeredQuantity,
                UOMId = baseUnit.Id,
                UOM = baseUnit,
                UOMName = baseUnit.Name,
                UOMAbbreviation = baseUnit.Abbreviation,
                DocumentLineAllocations = []
            };
            ApplyUomConversion(line, product, baseUnit, movementQuantity);

            foreach (var batchAllocation in result.BatchAllocations)
            {
                // Egg results look up configured finished-product allocations by batch, size and
                // product, and require a size. Other kinds look up earlier result allocations by
                // batch, line type, product and optional size. Because the lookup runs before the
                // zero check, an egg result without a size throws even for an unchanged batch.
                var sources = result.Kind != ProductionResultKind.Egg
                    ? FindSourceResultAllocations(batchAllocation.BatchId, metadata.LineType, product.Id, metadata.EggSize?.Id)
                    : FindConfiguredFinishedProductAllocations(
                        batchAllocation.BatchId,
                        metadata.EggSize?.Id ?? throw new InvalidOperationException($"Resultado {result.Name} sem calibre."),
                        product.Id);
                // Same difference as in the movement sum, kept signed: positive adds output,
                // negative withdraws it.
                var adjustment = acceptedByBatch.GetValueOrDefault(batchAllocation.BatchId) -
                    metadata.RegisteredQuantityByBatch.GetValueOrDefault(batchAllocation.BatchId);
                if (adjustment == 0m)
                {
                    continue;
                }
                // A withdrawal needs an earlier allocation to reverse, so it fails when the batch
                // has none. An increase can proceed without a source.
                if (sources.Count == 0 && adjustment < 0m)
                {
                    throw new InvalidOperationException($"Não é possível retirar {result.Name} sem uma alocação LP existente no lote {batchAllocation.BatchCode}.");
                }

                // Each portion becomes one base-unit allocation that keeps the source's packaging,
                // lot and output lot when a source exists.
                foreach (var portion in CreateSourceAllocationPortions(adjustment, sources))
                {
                    var source = portion.Source;
                    var allocation = new DocumentLineAllocation
                    {
                        DocumentId = Document?.Id,
                        ProductionBatchId = batchAllocation.BatchId,
                        OriginDocumentLineAllocationId = source?.Id,
                        ProductId = product.Id,
                        Product = product,
                        ProductPackagingId = source?.ProductPackagingId,
                        ProductPackaging = source?.ProductPackaging,
                        EggSizeId = metadata.EggSize?.Id,
                        EggSize = metadata.EggSize,
                        LotId = source?.LotId,
                        Lot = source?.Lot,
                        OutputLotId = source?.OutputLotId,
                        OutputLot = source?.OutputLot,
                        Quantity = Math.Abs(portion.Quantity),
                        MeasuredMassKg = 0m,
                        UOMId = baseUnit.Id,
                        UOM = baseUnit,
                        UOMName = baseUnit.Name,
                        UOMAbbreviation = baseUnit.Abbreviation
                    };

                    // With no source, by-products and new by-products get their route from
                    // ApplyNewByProductOutputDirection. Other result kinds get no locations
                    // assigned in this method.
                    if (source is not null)
                    {
                        ApplySourceAdjustmentDirection(allocation, source, portion.Quantity);
                    }
                    else if (result.Kind is ProductionResultKind.ByProduct or ProductionResultKind.NewByProduct)
                    {
                        ApplyNewByProductOutputDirection(allocation, batchAllocation.BatchId, product);
                    }

                    // The allocation is in the base unit, so the ratio stored is base unit to main
                    // unit.
                    ApplyUomConversion(allocation, product, baseUnit, allocation.Quantity);
                    line.DocumentLineAllocations.Add(allocation);
                    allocations.Add(allocation);
                }
            }

            lines.Add(line);
        }

        /// <summary>
        /// Applies the per-batch logic of AddResultDocumentLine to breakage. The product falls back
        /// from BreakageProduct to the result's product. Sources are looked up under the breakage
        /// line type with no egg size, and unsourced portions move into the breakage loss location.
        /// </summary>
        private void AddBreakageDocumentLine(
            ProductionResultVM result,
            ResultPersistenceInfo metadata,
            List<DocumentLine> lines,
            List<DocumentLineAllocation> allocations,
            ref int lineNumber)
        {
            var product = RequirePersistedProduct(metadata.BreakageProduct ?? metadata.Product, "quebra");
            var baseUnit = GetBaseUnitUom();
            // The loss location must be loaded and carry an Id. Both checks run before the
            // movement is known, so they can throw even when nothing would move.
            var destination = _breakageLossLocation ?? throw new InvalidOperationException("Local de perdas por quebra não carregado.");
            var destinationId = destination.Id ?? throw new InvalidOperationException("Local de perdas por quebra sem Id persistido.");
            var registeredQuantity = metadata.RegisteredQuantityByBatch.Values.Sum();
            var acceptedByBatch = result.BatchAllocations.ToDictionary(x => x.BatchId, x => x.ComparisonQuantity);
            var movementQuantity = result.BatchAllocations.Sum(x =>
                Math.Abs(acceptedByBatch.GetValueOrDefault(x.BatchId) - metadata.RegisteredQuantityByBatch.GetValueOrDefault(x.BatchId)));
            // When nothing moved, no line is built and no line number is consumed.
            if (movementQuantity == 0m)
            {
                return;
            }

            var line = new DocumentLine
            {
                DocumentId = Document?.Id,
                ProductionRunSupplyId = metadata.ProductionRunSupplyId,
                DocumentLineType = DocumentLineType.Breakage,
                LineNumber = lineNumber++,
                ProductId = product.Id,
                Product = product,
                Description = "Líquidos / perdas",
                ProductReference = product.Reference,
                RegisteredQuantity = registeredQuantity,
                GraderQuantity = 0m,
                AcceptedQuantity = result.ReconciledQuantity,
                Quantity = movementQuantity,
                OrderedQuantity = registeredQuantity,
                UOMId = baseUnit.Id,
                UOM = baseUnit,
                UOMName = baseUnit.Name,
                UOMAbbreviation = baseUnit.Abbreviation,
                DocumentLineAllocations = []
            };
            ApplyUomConversion(line, product, baseUnit, movementQuantity);

            foreach (var batchAllocation in result.BatchAllocations)
            {
                var registeredForBatch = metadata.RegisteredQuantityByBatch.GetValueOrDefault(batchAllocation.BatchId);
                var adjustment = acceptedByBatch.GetValueOrDefault(batchAllocation.BatchId) - registeredForBatch;
                if (adjustment == 0m)
                {
                    continue;
                }

                // Unlike the result method, the source lookup here runs only after batches with a
                // zero adjustment have been skipped.
                var sources = FindSourceResultAllocations(batchAllocation.BatchId, DocumentLineType.Breakage, product.Id, null);
                if (sources.Count == 0 && adjustment < 0m)
                {
                    throw new InvalidOperationException($"Não é possível retirar líquidos/perdas sem uma alocação LP existente no lote {batchAllocation.BatchCode}.");
                }

                foreach (var portion in CreateSourceAllocationPortions(adjustment, sources))
                {
                    var source = portion.Source;
                    var allocation = new DocumentLineAllocation
                    {
                        DocumentId = Document?.Id,
                        ProductionBatchId = batchAllocation.BatchId,
                        OriginDocumentLineAllocationId = source?.Id,
                        ProductId = product.Id,
                        Product = product,
                        ProductPackagingId = source?.ProductPackagingId,
                        ProductPackaging = source?.ProductPackaging,
                        LotId = source?.LotId,
                        Lot = source?.Lot,
                        OutputLotId = source?.OutputLotId,
                        OutputLot = source?.OutputLot,
                        Quantity = Math.Abs(portion.Quantity),
                        MeasuredMassKg = 0m,
                        UOMId = baseUnit.Id,
                        UOM = baseUnit,
                        UOMName = baseUnit.Name,
                        UOMAbbreviation = baseUnit.Abbreviation
                    };

                    if (source is not null)
                    {
                        ApplySourceAdjustmentDirection(allocation, source, portion.Quantity);
                    }
                    else
                    {
                        // An unsourced breakage portion is given a lot from
                        // CreateOutputLotForBatch, with LotId left null and no output lot. It
                        // moves from the production location to the breakage loss location with
                        // both handling units cleared.
                        var origin = _productionLocation ?? throw new InvalidOperationException("Local de produção não carregado.");
                        allocation.LotId = null;
                        allocation.Lot = CreateOutputLotForBatch(batchAllocation.BatchId, product);
                        allocation.OutputLotId = null;
                        allocation.OutputLot = null;
                        allocation.OriginLocationId = origin.Id;
                        allocation.OriginLocation = origin;
                        allocation.OriginHandlingUnitId = null;
                        allocation.OriginHandlingUnit = null;
                        allocation.DestinationLocationId = destinationId;
                        allocation.DestinationLocation = destination;
                        allocation.DestinationHandlingUnitId = null;
                        allocation.DestinationHandlingUnit = null;
                    }

                    // Base unit in, so the stored ratio is base unit to main unit, as for the
                    // line.
                    ApplyUomConversion(allocation, product, baseUnit, allocation.Quantity);
                    line.DocumentLineAllocations.Add(allocation);
                    allocations.Add(allocation);
                }
            }

            lines.Add(line);
        }
        /// <summary>
        /// Builds an adjustment's route from the allocation it adjusts. A negative adjustment swaps
        /// the source's origin and destination, including handling units, so stock flows back along
        /// the same path. A zero or positive adjustment copies the route unchanged. A source from X
        /// to Y with an adjustment of −2 yields an allocation from Y to X.
        /// </summary>
        private static void ApplySourceAdjustmentDirection(
            DocumentLineAllocation adjustment,
            DocumentLineAllocation source,
            decimal signedAdjustment)
        {
            var restoresSource = signedAdjustment < 0m;
            adjustment.OriginLocationId = restoresSource ? source.DestinationLocationId : source.OriginLocationId;
            adjustment.OriginLocation = restoresSource ? source.DestinationLocation : source.OriginLocation;
            adjustment.DestinationLocationId = restoresSource ? source.OriginLocationId : source.DestinationLocationId;
            adjustment.DestinationLocation = restoresSource ? source.OriginLocation : source.DestinationLocation;
            adjustment.OriginHandlingUnitId = restoresSource ? source.DestinationHandlingUnitId : source.OriginHandlingUnitId;
            adjustment.OriginHandlingUnit = restoresSource ? source.DestinationHandlingUnit : source.OriginHandlingUnit;
            adjustment.DestinationHandlingUnitId = restoresSource ? source.OriginHandlingUnitId : source.DestinationHandlingUnitId;
            adjustment.DestinationHandlingUnit = restoresSource ? source.OriginHandlingUnit : source.DestinationHandlingUnit;
        }

        /// <summary>
        /// Sets the main unit, the ratio and the main-unit quantity on a line, with quantity given
        /// in uom. Multiplying before dividing keeps results exact when the product divides evenly:
        /// with a ratio of 12/1, 3 becomes 36; with 1/24, 48 becomes 2.
        /// </summary>
        private void ApplyUomConversion(DocumentLine line, Product product, UOM uom, decimal quantity)
        {
            var ratio = GetUomToMainRatio(product, uom);
            // The main unit comes from the product's navigation property or, failing that, the
            // loaded unit list. GetUomToMainRatio has already run this same lookup, so the throw
            // here matches its check.
            var mainUom = product.UOM ?? _uoms.FirstOrDefault(x => x.Id == product.UOMId) ??
                throw new InvalidOperationException($"Produto {product.Name} sem unidade principal carregada.");
            line.MainUOMId = product.UOMId;
            line.MainUOM = mainUom;
            line.MainUOMQuantity = quantity * ratio.Numerator / ratio.Denominator;
            line.UOMToMainNumerator = ratio.Numerator;
            line.UOMToMainDenominator = ratio.Denominator;
        }

        /// <summary>
        /// Allocation counterpart of the line overload, with the same lookup, ratio and
        /// multiply-then-divide rule.
        /// </summary>
        private void ApplyUomConversion(DocumentLineAllocation allocation, Product product, UOM uom, decimal quantity)
        {
            var ratio = GetUomToMainRatio(product, uom);
            var mainUom = product.UOM ?? _uoms.FirstOrDefault(x => x.Id == product.UOMId) ??
                throw new InvalidOperationException($"Produto {product.Name} sem unidade principal carregada.");
            allocation.MainUOMId = product.UOMId;
            allocation.MainUOM = mainUom;
            allocation.MainUOMQuantity = quantity * ratio.Numerator / ratio.Denominator;
            allocation.UOMToMainNumerator = ratio.Numerator;
            allocation.UOMToMainDenominator = ratio.Denominator;
        }

        /// <summary>
        /// Returns how many main units one unit of uom is worth, as a reduced positive fraction. A
        /// product with no main unit configured, or whose main unit is not loaded, throws.
        /// </summary>
        private (long Numerator, long Denominator) GetUomToMainRatio(Product product, UOM uom)
        {
            if (product.UOMId is null)
            {
                throw new InvalidOperationException($"Produto {product.Name} sem unidade principal configurada.");
            }

            // The main unit is resolved before the equality shortcut, so an unloaded main unit
            // throws even when no conversion would be needed.
            var mainUom = product.UOM ?? _uoms.FirstOrDefault(x => x.Id == product.UOMId) ??
                throw new InvalidOperationException($"Produto {product.Name} sem unidade principal carregada.");
            // Same unit as the main unit: the identity ratio is returned without any factor
            // lookup.
            if (uom.Id == product.UOMId)
            {
                return (1, 1);
            }

            // Both units are scaled through GetUomToBaseFactor and the ratio is uom factor over
            // main factor. Factors 12 and 1 give 12/1; factors 0.5 and 12 give 1/24.
            var numeratorFactor = GetUomToBaseFactor(product, uom);
            var denominatorFactor = GetUomToBaseFactor(product, mainUom);
            return ToPositiveRatio(numeratorFactor, denominatorFactor);
        }

        /// <summary>
        /// Divides two positive decimal factors exactly. Each becomes a reduced fraction a/b and
        /// c/d, and the result is a·d over b·c, reduced again and checked to fit in long. A zero or
        /// negative factor throws, which also keeps a zero denominator out.
        /// </summary>
        private static (long Numerator, long Denominator) ToPositiveRatio(
            decimal numeratorFactor,
            decimal denominatorFactor)
        {
            if (numeratorFactor <= 0m || denominatorFactor <= 0m)
            {
                throw new InvalidOperationException("Fator de conversão inválido.");
            }

            var numerator = ToExactFraction(numeratorFactor);
            var denominator = ToExactFraction(denominatorFactor);
            // With 0.5 = 1/2 and 12 = 12/1, the raw numerator is 1·1 = 1 and the raw denominator
            // 2·12 = 24, already in lowest terms.
            var rawNumerator = numerator.Numerator * denominator.Denominator;
            var rawDenominator = numerator.Denominator * denominator.Numerator;
            // BigInteger holds the cross products, which can exceed the range of long before
            // reduction.
            var gcd = BigInteger.GreatestCommonDivisor(rawNumerator, rawDenominator);
            rawNumerator /= gcd;
            rawDenominator /= gcd;
            // Only the reduced values must fit in long, so large factors that cancel still pass.
            if (rawNumerator > long.MaxValue || rawDenominator > long.MaxValue)
            {
                throw new InvalidOperationException("Fator de conversão excede a precisão suportada pelo documento.");
            }

            return ((long)rawNumerator, (long)rawDenominator);
        }

        /// <summary>
        /// Reads a decimal's exact value as a reduced fraction from its binary layout: a 96-bit
        /// unsigned integer over 10 raised to the scale. The sign bit is not read; ToPositiveRatio
        /// only passes positive values.
        /// </summary>
        private static (BigInteger Numerator, BigInteger Denominator) ToExactFraction(decimal value)
        {
            var bits = decimal.GetBits(value);
            // The scale sits in bits 16 to 23 of the flags word and lies between 0 and 28.
            var scale = (bits[3] >> 16) & 0xFF;
            // The low, middle and high words are cast to uint before widening so none of them is
            // sign-extended.
            var digits = ((BigInteger)(uint)bits[2] << 64) | ((BigInteger)(uint)bits[1] << 32) | (uint)bits[0];
            var denominator = BigInteger.Pow(10, scale);
            // 2.50 has digits 250 and scale 2, so 250/100 reduces by 50 to 5/2.
            var gcd = BigInteger.GreatestCommonDivisor(digits, denominator);
            return (digits / gcd, denominator / gcd);
        }

        /// <summary>
        /// Throws when the product is null or has no Id, so callers can use the returned product
        /// and its Id without further checks. The context text names the caller's item in the
        /// message.
        /// </summary>
        private static Product RequirePersistedProduct(Product? product, string context)
        {
            if (product?.Id is null)
            {
                throw new InvalidOperationException($"Produto inválido para {context}.");
            }

            return product;
        }

        /// <summary>
        /// Same check for a unit: a null unit or one without an Id throws, naming the context in
        /// the message.
        /// </summary>
        private static UOM RequirePersistedUom(UOM? uom, string context)
        {
            if (uom?.Id is null)
            {
                throw new InvalidOperationException($"Unidade inválida para {context}.");
            }

            return uom;
        }
    }
}
