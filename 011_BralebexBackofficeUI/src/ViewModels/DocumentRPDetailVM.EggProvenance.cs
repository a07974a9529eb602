/*
 * Checks that a production batch's egg provenance is consistent, and provides helpers that
 * classify defective egg products and total by-product and loss units for a batch.
 * ValidateBatchEggProvenance requires every source input allocation to carry the batch's producer
 * code and, if the batch has one, its production system. It then narrows the production run
 * supplies to this batch, requires exactly one distinct producer site among them, and returns that
 * site's supplies with the matching origin locations. Every failed check throws
 * InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;

namespace Bralebex.Backoffice.UI.ViewModels
{
    public partial class DocumentRPDetailVM : ObservableObject
    {
        private (ProductionBatch Batch, Guid EggProducerSiteId, string EggProducerCode, Guid? EggProductionSystemId, List<ProductionRunSupply> ProductionRunSupplies, List<Location> Locations) ValidateBatchEggProvenance(
            ProductionBatch batch,
            List<ProductionRunSupply> productionRunSupplies)
        {
            // The batch must already have an Id; if it is null, reading Value throws.
            var batchId = batch.Id!.Value;
            var eggProducerCode = batch.EggProducerCode?.Trim();

            if (string.IsNullOrWhiteSpace(eggProducerCode))
            {
                throw new InvalidOperationException(
                    $"O lote {batch.BatchCode} não tem produtor definido.");
            }

            // A batch with no input allocations cannot be traced to a producer, so validation
            // stops here.
            var inputAllocations = FindSourceInputAllocations(batchId);

            if (inputAllocations.Count == 0)
            {
                throw new InvalidOperationException(
                    $"O LP do lote {batch.BatchCode} não contém componentes de entrada.");
            }

            foreach (var allocation in inputAllocations)
            {
                var lotEggProducerCode = allocation.Lot?.EggProducerCode?.Trim();

                // A lot with no producer code fails just like a mismatch. The comparison ignores
                // case on trimmed values, so " ab1 " on a lot matches "AB1" on the batch.
                if (string.IsNullOrWhiteSpace(lotEggProducerCode) ||
                    !string.Equals(lotEggProducerCode, eggProducerCode, StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidOperationException(
                        $"O LP do lote {batch.BatchCode} contém um componente sem a proveniência do produtor {eggProducerCode}.");
                }

                var lotEggProductionSystemId = allocation.Lot?.EggProductionSystemId;

                // The system check only runs when the batch has a system set, and then a lot with
                // no system also fails.
                if (batch.EggProductionSystemId.HasValue &&
                    lotEggProductionSystemId != batch.EggProductionSystemId)
                {
                    throw new InvalidOperationException(
                        $"O LP do lote {batch.BatchCode} contém componentes de um sistema de produção diferente do lote.");
                }
            }

            var batchSupplies = FilterProductionRunSuppliesForBatch(productionRunSupplies, batchId).ToList();

            // The explicit site id is used before the navigation property, and supplies with
            // neither are skipped. Example: ids {A, A, none} give [A] and pass; {A, B} gives a
            // count of 2 and throws; all none gives 0 and throws.
            var eggProducerSiteIds = batchSupplies
                .Select(supply => supply.EggProducerSiteId ?? supply.EggProducerSite?.Id)
                .Where(id => id.HasValue)
                .Select(id => id!.Value)
                .Distinct()
                .ToList();

            if (eggProducerSiteIds.Count != 1)
            {
                throw new InvalidOperationException(
                    $"Não foi possível identificar de forma única o EggProducerSite do lote {batch.BatchCode}.");
            }

            var eggProducerSiteId = eggProducerSiteIds[0];

            // Since only one site remains after the check above, this keeps the batch supplies
            // that resolve to a site and drops those without one.
            var siteSupplies = batchSupplies
                .Where(supply => (supply.EggProducerSiteId ?? supply.EggProducerSite?.Id) == eggProducerSiteId)
                .ToList();

            // The location list can be empty; nothing here requires a match.
            var locations = FindCandidateProducerSiteLocations(inputAllocations, eggProducerSiteId);

            return (batch, eggProducerSiteId, eggProducerCode, batch.EggProductionSystemId, siteSupplies, locations);
        }

        private static IEnumerable<ProductionRunSupply> FilterProductionRunSuppliesForBatch(
            IEnumerable<ProductionRunSupply> productionRunSupplies,
            Guid batchId)
        {
            // A supply whose batch-link collection is null counts as not linked to any batch.
            return productionRunSupplies
                .Where(supply =>
                    (supply.ProductionRunSupplyBatches ?? new List<ProductionRunSupplyBatch>())
                        .Any(sb => sb.ProductionBatchId == batchId));
        }

        private static List<Location> FindCandidateProducerSiteLocations(
            IEnumerable<DocumentLineAllocation> inputAllocations,
            Guid eggProducerSiteId)
        {
            return inputAllocations
                .Where(x => x.OriginLocation != null && x.OriginLocation.EggProducerSiteId == eggProducerSiteId)
                .Select(x => x.OriginLocation!)
                .DistinctBy(x => x.Id)
                .ToList();
        }

        private static bool IsDirtyEggProductOfSystem(Product product, Guid eggProductionSystemId)
        {
            return product.EggProductionSystemId == eggProductionSystemId &&
                   product.EggDefectId == EggDefect.DirtyId;
        }

        private static bool IsCrackedEggProductOfSystem(Product product, Guid eggProductionSystemId)
        {
            return product.EggProductionSystemId == eggProductionSystemId &&
                   product.EggDefectId == EggDefect.CrackedId;
        }

        private decimal GetBatchSubProductUnits(ProductionBatchReconciliationVM batch, Product product)
        {
            // With no matching allocations the sum is 0, and the label names the product and batch
            // in the quantity conversion's context.
            return FindSourceResultAllocations(batch.Id, DocumentLineType.ByProduct, product.Id, null)
                .Sum(x => GetAllocationBaseUnitQuantity(x, $"subproduto {product.Name} do lote {batch.BatchCode}"));
        }

        private decimal GetBatchLossUnits(ProductionBatchReconciliationVM batch, Guid? productId)
        {
            return FindSourceResultAllocations(batch.Id, DocumentLineType.Breakage, productId, null)
                .Sum(x => GetAllocationBaseUnitQuantity(x, $"quebra/perda do lote {batch.BatchCode}"));
        }
    }
}
