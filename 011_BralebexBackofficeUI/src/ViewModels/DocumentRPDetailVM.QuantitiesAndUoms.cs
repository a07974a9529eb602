/*
 * Works out production-batch quantities for the RP document in base units. Allocations of the
 * loaded Document that point to an origin allocation are matched to the given source allocations.
 * Each one is signed by whether it repeats or reverses the source's movement, then converted to
 * base units through its stored UOM ratio and the main unit's factor. Results either add to a
 * registered quantity or form a net input adjustment. Other helpers build a stock source key and
 * convert base-unit quantities back into a product's unit.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Notification.Wpf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Bralebex.Backoffice.UI.ViewModels;

public partial class DocumentRPDetailVM : ObservableObject
{
    /// <summary>
    /// Returns null when the document has no Id or no allocation matches the batch, line type,
    /// product and egg size. Otherwise returns registeredQuantity plus the signed adjustments.
    /// Example: registered 100, a same-direction adjustment of 5 and a reversing one of 2 give 103.
    /// </summary>
    private decimal? GetExistingResultAcceptedBatchQuantity(
        DocumentLineType lineType,
        Guid? productId,
        Guid? eggSizeId,
        Guid productionBatchId,
        decimal registeredQuantity,
        IReadOnlyList<DocumentLineAllocation> sourceAllocations)
    {
        if (Document?.Id == null)
        {
            return null;
        }

        // ToDictionary throws on duplicate Ids; sources without an Id are dropped and can never be
        // matched as an origin.
        Dictionary<Guid, DocumentLineAllocation> sourceById = sourceAllocations
            .Where(x => x.Id != null)
            .ToDictionary(x => x.Id!.Value);

        IReadOnlyDictionary<Guid, DocumentLine> lineById = GetDocumentLineById(Document);

        // Allocations whose line cannot be resolved are left out, because the line type and
        // product checks need it.
        List<(DocumentLineAllocation Allocation, DocumentLine Line)> adjustments = Document.DocumentLineAllocations?
            .Where(x => x.OriginDocumentLineAllocationId != null)
            .Select(x => new
            {
                Allocation = x,
                Line = ResolveDocumentLine(x, lineById)
            })
            .Where(x => x.Line != null && x.Allocation.ProductionBatchId == productionBatchId)
            .Where(x => x.Line!.DocumentLineType == lineType)
            .Where(x => x.Line!.ProductId == productId)
            .Where(x => x.Allocation.EggSizeId == eggSizeId)
            .Select(x => (x.Allocation, x.Line!))
            .ToList() ?? [];

        if (adjustments.Count == 0)
        {
            return null;
        }

        decimal capturedQuantity = 0m;

        foreach (var adjustment in adjustments)
        {
            // An adjustment whose origin is among the given sources is signed against that source.
            if (adjustment.Allocation.OriginDocumentLineAllocationId is Guid sourceId &&
                sourceById.TryGetValue(sourceId, out DocumentLineAllocation? source))
            {
                capturedQuantity += GetSignedAdjustmentBaseUnitQuantity(adjustment.Allocation, source);
                continue;
            }

            // An adjustment without a known source counts only as a new by-product leaving
            // production, or as breakage moving from production to the breakage/loss location.
            // Anything else is skipped.
            bool isNewFinishedProductAllocation =
                lineType == DocumentLineType.ByProduct &&
                adjustment.Allocation.OriginLocationId == Location.ProductionId;

            bool isNewEggBreakOrLossAllocation =
                lineType == DocumentLineType.Breakage &&
                adjustment.Allocation.OriginLocationId == Location.ProductionId &&
                adjustment.Allocation.DestinationLocationId == Location.BreakageLossId;

            if (!isNewFinishedProductAllocation && !isNewEggBreakOrLossAllocation)
            {
                continue;
            }

            capturedQuantity += GetAllocationBaseUnitQuantity(
                adjustment.Allocation,
                lineType == DocumentLineType.ByProduct
                    ? $"novo subproduto RP do lote {productionBatchId}"
                    : $"nova quebra/perda RP do lote {productionBatchId}");
        }

        // If every matched adjustment was skipped, this still returns registeredQuantity rather
        // than null.
        return registeredQuantity + capturedQuantity;
    }

    /// <summary>
    /// Returns the net signed base-unit change for the batch from this document's allocations that
    /// reverse or repeat one of the given sources. Returns null when there is no document Id, no
    /// source with an Id, or no matching adjustment. Unlike the result variant, it adds no
    /// registered quantity.
    /// </summary>
    private decimal? GetExistingInputAdjustmentQuantity(
        Guid productionBatchId,
        IReadOnlyList<DocumentLineAllocation> sourceAllocations)
    {
        if (Document?.Id == null || sourceAllocations.Count == 0)
        {
            return null;
        }

        Dictionary<Guid, DocumentLineAllocation> sourceById = sourceAllocations
            .Where(x => x.Id != null)
            .ToDictionary(x => x.Id!.Value);

        if (sourceById.Count == 0)
        {
            return null;
        }

        IReadOnlyDictionary<Guid, DocumentLine> lineById = GetDocumentLineById(Document);

        // Only allocations of the current document whose origin is one of the given sources are
        // kept.
        List<(DocumentLineAllocation Allocation, DocumentLine Line)> adjustments = Document.DocumentLineAllocations?
            .Where(x => x.DocumentId == Document.Id)
            .Where(x => x.OriginDocumentLineAllocationId != null)
            .Where(x => sourceById.ContainsKey(x.OriginDocumentLineAllocationId!.Value))
            .Select(x => new
            {
                Allocation = x,
                Line = ResolveDocumentLine(x, lineById)
            })
            .Where(x => x.Line != null && x.Allocation.ProductionBatchId == productionBatchId)
            .Select(x => (x.Allocation, x.Line!))
            .ToList() ?? [];

        if (adjustments.Count == 0)
        {
            return null;
        }

        return adjustments.Sum(x =>
        {
            // The filter above already limits adjustments to known sources, so this check mainly
            // binds sourceId and source for the call below.
            if (x.Allocation.OriginDocumentLineAllocationId is not Guid sourceId ||
                !sourceById.TryGetValue(sourceId, out DocumentLineAllocation? source))
            {
                throw new InvalidOperationException("A alocação de reconciliação não tem alocação de origem válida.");
            }

            return GetSignedAdjustmentBaseUnitQuantity(x.Allocation, source);
        });
    }

    /// <summary>
    /// Returns the adjustment's base-unit quantity, positive when it moves stock the same way as
    /// the source and negative when it moves it back. Example: source moves A to B and the
    /// adjustment moves B to A, both with matching handling units, so 4 becomes -4.
    /// </summary>
    private decimal GetSignedAdjustmentBaseUnitQuantity(
        DocumentLineAllocation adjustment,
        DocumentLineAllocation source)
    {
        decimal quantity = GetAllocationBaseUnitQuantity(adjustment, "ajuste RP");

        // Direction compares both locations and both handling units, so a handling-unit mismatch
        // alone makes it neither direction.
        bool sameDirection =
            adjustment.OriginLocationId == source.OriginLocationId &&
            adjustment.DestinationLocationId == source.DestinationLocationId &&
            adjustment.OriginHandlingUnitId == source.OriginHandlingUnitId &&
            adjustment.DestinationHandlingUnitId == source.DestinationHandlingUnitId;

        bool oppositeDirection =
            adjustment.OriginLocationId == source.DestinationLocationId &&
            adjustment.DestinationLocationId == source.OriginLocationId &&
            adjustment.OriginHandlingUnitId == source.DestinationHandlingUnitId &&
            adjustment.DestinationHandlingUnitId == source.OriginHandlingUnitId;

        // When the source's origin and destination are identical, both flags can hold; checking
        // same direction first makes that case positive.
        if (sameDirection)
        {
            return quantity;
        }

        if (oppositeDirection)
        {
            return -quantity;
        }

        throw new InvalidOperationException("A alocação de reconciliação não corresponde à direção da alocação LP de origem.");
    }

    /// <summary>
    /// A null line list gives an empty map; lines without an Id are dropped, and duplicate Ids make
    /// ToDictionary throw.
    /// </summary>
    private static IReadOnlyDictionary<Guid, DocumentLine> GetDocumentLineById(Document document)
    {
        return (document.DocumentLines ?? [])
            .Where(x => x.Id != null)
            .ToDictionary(x => x.Id!.Value);
    }

    /// <summary>
    /// Prefers the loaded navigation line, then looks up DocumentLineId. A null result makes
    /// callers drop the allocation.
    /// </summary>
    private static DocumentLine? ResolveDocumentLine(
        DocumentLineAllocation allocation,
        IReadOnlyDictionary<Guid, DocumentLine> lineById)
    {
        if (allocation.DocumentLine != null)
        {
            return allocation.DocumentLine;
        }

        if (allocation.DocumentLineId.HasValue &&
            lineById.TryGetValue(allocation.DocumentLineId.Value, out DocumentLine? line))
        {
            return line;
        }

        return null;
    }

    /// <summary>
    /// Joins six Ids in "N" format with ":", writing "-" for each missing Id. A key with no
    /// packaging or lot looks like p:-:l:h:-:u.
    /// </summary>
    private static string BuildStockSourceKey(
        Product product,
        ProductPackaging? productPackaging,
        Location location,
        HandlingUnit? handlingUnit,
        Lot? lot,
        UOM uom)
    {
        string separator = ":";

        return string.Join(
            separator,
            product.Id?.ToString("N") ?? "-",
            productPackaging?.Id?.ToString("N") ?? "-",
            location.Id?.ToString("N") ?? "-",
            handlingUnit?.Id?.ToString("N") ?? "-",
            lot?.Id?.ToString("N") ?? "-",
            uom.Id?.ToString("N") ?? "-");
    }

    /// <summary>
    /// Throws instead of returning null, so conversions never silently fall back when the base unit
    /// was not loaded.
    /// </summary>
    private UOM GetBaseUnitUom() => _uoms.FirstOrDefault(x => x.Id == UOM.BaseUnitId) ?? throw new InvalidOperationException("A unidade base não está carregada.");

    /// <summary>
    /// Takes the allocation's main UOM Id, falling back to the product's. It reuses an already
    /// loaded UOM object whose Id matches before searching _uoms, and throws when no Id or object
    /// is found.
    /// </summary>
    private UOM ResolveMainUom(DocumentLineAllocation allocation, string context)
    {
        Guid? mainUomId = allocation.MainUOMId ?? allocation.Product?.UOMId;

        if (mainUomId == null)
        {
            throw new InvalidOperationException($"Não foi possível identificar a unidade principal de {context}.");
        }

        if (allocation.MainUOM?.Id == mainUomId)
        {
            return allocation.MainUOM;
        }

        if (allocation.Product?.UOM?.Id == mainUomId)
        {
            return allocation.Product.UOM;
        }

        return _uoms.FirstOrDefault(x => x.Id == mainUomId)
            ?? throw new InvalidOperationException($"A unidade principal de {context} não está carregada.");
    }

    /// <summary>
    /// Egg equivalent is allocation quantity times the BOM's fresh eggs times the packaging
    /// quantity. Packaging comes from the line, then the allocation, and defaults to 1. Example: 10
    /// × 6 × 30 = 1800.
    /// </summary>
    private static decimal GetFinishedProductEggEquivalent(
        DocumentLine line,
        DocumentLineAllocation allocation,
        string context)
    {
        BOM? bom = line?.BOM;

        if (bom == null)
        {
            throw new InvalidOperationException($"A linha LP de {context} não contém o BOM usado na produção.");
        }

        if (bom.FreshEggQuantity <= 0m)
        {
            throw new InvalidOperationException($"O BOM da linha LP de {context} não contém uma quantidade válida de ovos frescos.");
        }

        decimal packagingQuantity = line?.ProductPackaging?.Quantity ?? allocation.ProductPackaging?.Quantity ?? 1m;

        if (packagingQuantity <= 0m)
        {
            throw new InvalidOperationException($"A embalagem da linha LP de {context} não contém uma quantidade válida.");
        }

        return allocation.Quantity * (decimal)bom.FreshEggQuantity * packagingQuantity;
    }

    /// <summary>
    /// Converts with the allocation's stored numerator/denominator into the main unit, then by the
    /// main unit's Factor into base units. The ratio is validated even when the allocation is
    /// already in the base unit.
    /// </summary>
    private decimal GetAllocationBaseUnitQuantity(
        DocumentLineAllocation allocation,
        string context)
    {
        if (allocation.UOMToMainNumerator <= 0 || allocation.UOMToMainDenominator <= 0)
        {
            throw new InvalidOperationException($"A alocação de {context} não contém uma conversão UOM histórica válida.");
        }

        if ((allocation.UOMId ?? allocation.UOM?.Id) == UOM.BaseUnitId)
        {
            return allocation.Quantity;
        }

        // Multiplying before dividing keeps ratios such as 1/3 exact longer. Example: quantity 3,
        // ratio 12/1 gives 36 in the main unit, and a main Factor of 2 gives 72 base units.
        decimal quantityInMainUom =
            allocation.Quantity
            * allocation.UOMToMainNumerator
            / allocation.UOMToMainDenominator;

        UOM mainUom = ResolveMainUom(allocation, context);

        if (mainUom.Id == UOM.BaseUnitId)
        {
            return quantityInMainUom;
        }

        if (mainUom.Factor <= 0m)
        {
            throw new InvalidOperationException($"A unidade principal de {context} não tem fator válido para a unidade base.");
        }

        return quantityInMainUom * mainUom.Factor;
    }

    /// <summary>
    /// Returns how many base units one uom is worth for this product. The result is 1 for the base
    /// unit and the main unit's Factor for the main unit. Any other unit uses its
    /// ProductUom.ToBaseFactor times that Factor, so 30 × 1 gives 30.
    /// </summary>
    private decimal GetUomToBaseFactor(
        Product product,
        UOM uom)
    {
        if (uom.Id == null)
        {
            throw new InvalidOperationException($"Unidade sem identificador no produto {product.Name}.");
        }

        if (uom.Id == UOM.BaseUnitId)
        {
            return 1m;
        }

        if (product.UOMId == null)
        {
            throw new InvalidOperationException($"Produto {product.Name} sem unidade principal configurada.");
        }

        UOM productMainUom = product.UOM
            ?? _uoms.FirstOrDefault(x => x.Id == product.UOMId)
            ?? throw new InvalidOperationException($"Produto {product.Name} sem unidade principal carregada.");

        // The main unit's Factor is validated even when the requested unit is a secondary one,
        // because that result is also multiplied by it.
        if (productMainUom.Factor <= 0m)
        {
            throw new InvalidOperationException(
                $"A unidade principal de {product.Name} não tem fator válido para a unidade base.");
        }

        if (uom.Id == product.UOMId)
        {
            return productMainUom.Factor;
        }

        // Only the first ProductUom entry for this unit is used.
        ProductUom? productUom = (product.ProductUoms ?? [])
            .FirstOrDefault(x => x.UOMId == uom.Id);

        if (productUom == null || productUom.ToBaseFactor <= 0m)
        {
            throw new InvalidOperationException(
                $"Não existe conversão válida de {uom.Abbreviation} para a unidade principal de {product.Name}.");
        }

        return productUom.ToBaseFactor * productMainUom.Factor;
    }


    /// <summary>
    /// GetUomToBaseFactor either throws or returns a positive factor, so this division cannot be by
    /// zero. Example: 90 base units at factor 30 give 3.
    /// </summary>
    private decimal ConvertBaseUnitToUomQuantity(Product product, UOM uom, decimal baseUnitQuantity)
    {
        decimal factor = GetUomToBaseFactor(product, uom);
        return baseUnitQuantity / factor;
    }

}
