/*
 * Builds one read-only dashboard snapshot for the back office by running ten independent queries
 * against the injected document, inventory, handling-unit, location, packaging and product
 * services. GetSnapshotAsync starts every private helper before awaiting any of them, so the
 * services may receive overlapping calls. It then unpacks the helpers' tuples into a single
 * DashboardSnapshot. Each helper does one of three things: counts documents with a DocumentFilter,
 * calls a Core utility and counts distinct product or lot ids, or fetches the eight newest
 * documents. The class keeps no state between calls beyond the six service references set in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Bralebex.Backoffice.Interfaces;
using Bralebex.Backoffice.ValueObjects;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Backoffice.Services
{
    /// <summary>
    /// Stateless apart from its injected services, so repeated calls to GetSnapshotAsync each query
    /// fresh data.
    /// </summary>
    public sealed class DashboardService : IDashboardService
    {
        private readonly IDocumentService _documentService;
        private readonly IHandlingUnitService _handlingUnitService;
        private readonly IInventoryService _inventoryService;
        private readonly ILocationService _locationService;
        private readonly IProductPackagingService _productPackagingService;
        private readonly IProductService _productService;

        public DashboardService(
            IDocumentService documentService,
            IHandlingUnitService handlingUnitService,
            IInventoryService inventoryService,
            ILocationService locationService,
            IProductPackagingService productPackagingService,
            IProductService productService)
        {
            _documentService = documentService;
            _handlingUnitService = handlingUnitService;
            _inventoryService = inventoryService;
            _locationService = locationService;
            _productPackagingService = productPackagingService;
            _productService = productService;
        }

        /// <summary>
        /// Every helper task is created before the first await, so the queries run overlapped
        /// rather than one after another. If any of them faults, awaiting Task.WhenAll rethrows and
        /// no snapshot is returned.
        /// </summary>
        public async Task<DashboardSnapshot> GetSnapshotAsync()
        {
            Task<int> shipmentsTodayCountTask = GetShipmentsTodayCountAsync();
            Task<int> pendingOrderCountTask = GetPendingOrderCountAsync();
            Task<(int LowStock, int StockRupture)> lowStockTask = GetLowStockAsync();
            Task<(int Expired, int Critical, int Warning)> validityTask = GetValidityAsync();
            Task<(int ToValidate, int Divergence)> receivingTask = GetReceivingAsync();
            Task<(int Pending, int Urgent)> collectionsTask = GetCollectionsAsync();
            Task<int> activeProductionLotCountTask = GetActiveProductionLotCountAsync();
            Task<(int Missing, int RequiredUnits)> productionRequirementsTask = GetProductionRequirementsAsync();
            Task<IReadOnlyList<Document>> latestDocumentsTask = GetLatestDocumentsAsync();
            Task<IReadOnlyList<Document>> inProgressBatchesTask = GetInProgressProductionBatchesAsync();

            // Waiting for all ten tasks here means the later awaits only read results that are
            // already finished.
            await Task.WhenAll(
                shipmentsTodayCountTask,
                pendingOrderCountTask,
                lowStockTask,
                validityTask,
                receivingTask,
                collectionsTask,
                activeProductionLotCountTask,
                productionRequirementsTask,
                latestDocumentsTask,
                inProgressBatchesTask);

            (int lowStock, int stockRupture) = await lowStockTask;
            (int expired, int critical, int warning) = await validityTask;
            (int toValidate, int divergence) = await receivingTask;
            (int pendingCollection, int urgent) = await collectionsTask;
            (int missing, int requiredUnits) = await productionRequirementsTask;

            // The awaits inside this initializer complete at once because Task.WhenAll has already
            // finished every task.
            return new DashboardSnapshot
            {
                ShipmentsTodayCount = await shipmentsTodayCountTask,
                PendingOrderCount = await pendingOrderCountTask,
                LowStockProductCount = lowStock,
                StockRuptureProductCount = stockRupture,
                ExpiredLotCount = expired,
                CriticalValidityCount = critical,
                WarningValidityCount = warning,
                ReceiptsToValidateCount = toValidate,
                ReceiptDivergenceCount = divergence,
                PendingCollectionHandlingUnitCount = pendingCollection,
                UrgentHandlingUnitCount = urgent,
                ActiveProductionLotCount = await activeProductionLotCountTask,
                RequiredProductCount = missing,
                UnitsToProduce = requiredUnits,
                LatestDocuments = await latestDocumentsTask,
                InProgressBatches = await inProgressBatchesTask
            };
        }

        /// <summary>
        /// Counts documents of type EXId whose shipment date matches DateTime.Today, which is the
        /// local date at midnight.
        /// </summary>
        private async Task<int> GetShipmentsTodayCountAsync()
        {
            DocumentFilter filter = new DocumentFilter
            {
                DocumentTypeId = DocumentType.EXId,
                ShipmentDate = DateTime.Today
            };

            return await _documentService.GetCountAsync(filter);
        }

        /// <summary>
        /// The utility returns the full list of pending customer orders, and only its size is used
        /// here.
        /// </summary>
        private async Task<int> GetPendingOrderCountAsync()
        {
            List<Document> orders = await DocumentUtil.GetPendingCustomerOrders(_documentService);
            return orders.Count;
        }

        /// <summary>
        /// A product can appear in several entries, so both counts use distinct non-null product
        /// ids. lowStock counts every status, which makes rupture a subset of it. For example, A at
        /// two locations (one OutOfStock) and B OutOfStock gives lowStock 2 and rupture 2.
        /// </summary>
        private async Task<(int LowStock, int StockRupture)> GetLowStockAsync()
        {
            List<ProductLocationLowStockBalance> products = await ProductUtil.GetProductsWithLowStock(
                _inventoryService,
                _productService);

            int lowStock = products
                .Select(x => x.Product.Id)
                .Where(id => id.HasValue)
                .Distinct()
                .Count();

            int rupture = products
                .Where(x => x.StatusCode == Core.Enums.LowStockStatusCode.OutOfStock)
                .Select(x => x.Product.Id)
                .Where(id => id.HasValue)
                .Distinct()
                .Count();

            return (lowStock, rupture);
        }

        /// <summary>
        /// Lots are counted once per status by distinct non-null lot id. A lot that appears under
        /// two statuses is counted in both.
        /// </summary>
        private async Task<(int Expired, int Critical, int Warning)> GetValidityAsync()
        {
            List<LotValidityRisk> risks = await InventoryUtil.GetLotValidityRisksAsync(_inventoryService);
            int expired = risks.Where(x => x.StatusCode == Core.Enums.ValidityRiskStatusCode.Expired).Select(x => x.Lot.Id).Where(id => id.HasValue).Distinct().Count();
            int critical = risks.Where(x => x.StatusCode == Core.Enums.ValidityRiskStatusCode.Critical).Select(x => x.Lot.Id).Where(id => id.HasValue).Distinct().Count();
            int warning = risks.Where(x => x.StatusCode == Core.Enums.ValidityRiskStatusCode.Warning).Select(x => x.Lot.Id).Where(id => id.HasValue).Distinct().Count();

            return (expired, critical, warning);
        }

        /// <summary>
        /// The first value is the number of RMId documents still in OpenId status.
        /// </summary>
        private async Task<(int ToValidate, int Divergence)> GetReceivingAsync()
        {
            DocumentFilter filter = new DocumentFilter
            {
                DocumentTypeId = DocumentType.RMId,
                DocumentStatusIds = new List<Guid> { DocumentStatus.OpenId }
            };

            int toValidate = await _documentService.GetCountAsync(filter);
            return (toValidate, 0);
        }

        /// <summary>
        /// The pending value is the number of handling units the utility returns.
        /// </summary>
        private async Task<(int Pending, int Urgent)> GetCollectionsAsync()
        {
            List<CollectionHandlingUnit> pending = await HandlingUnitUtil.GetPendingCollectionHandlingUnitsAsync(
                _documentService,
                _handlingUnitService,
                _inventoryService,
                _locationService);

            return (pending.Count, 0);
        }

        /// <summary>
        /// Uses the same filter as GetInProgressProductionBatchesAsync, but counts every matching
        /// document. This count can therefore exceed the eight batches listed.
        /// </summary>
        private async Task<int> GetActiveProductionLotCountAsync()
        {
            DocumentFilter filter = new DocumentFilter
            {
                DocumentTypeId = DocumentType.LPId,
                DocumentStatusIds = new List<Guid> { DocumentStatus.InProgressId }
            };

            return await _documentService.GetCountAsync(filter);
        }

        /// <summary>
        /// Asks for requirements with promised delivery from today onward, with no finished-product
        /// location or egg production system restriction.
        /// </summary>
        private async Task<(int Missing, int RequiredUnits)> GetProductionRequirementsAsync()
        {
            List<ProductionRequirement> requirements = await InventoryUtil.GetProductionRequirementsAsync(
                finishedProductLocationId: null,
                minPromisedDeliveryDate: DateTime.Today,
                eggProductionSystemId: null,
                documentService: _documentService,
                inventoryService: _inventoryService,
                productPackagingService: _productPackagingService);

            // Counts distinct non-null product ids, so several requirements for one product count
            // once.
            int missing = requirements
                .Select(x => x.Product.Id)
                .Where(id => id.HasValue)
                .Distinct()
                .Count();

            // Sums QuantityToProduce across all requirements, including repeats of the same
            // product. For example, A needing 10 and 5 and B needing 3 gives missing 2 and
            // requiredUnits 18.
            int requiredUnits = (int)requirements.Sum(x => x.QuantityToProduce);
            return (missing, requiredUnits);
        }

        /// <summary>
        /// Fetches the first page of eight documents of any type, newest CreatedAt first, with no
        /// filter.
        /// </summary>
        private async Task<IReadOnlyList<Document>> GetLatestDocumentsAsync()
        {
            // The includes name the DocumentStatus and DestinationLocation related data requested
            // along with each document.
            PaginatedResult<Document> page = await _documentService.GetPaginatedAsync(
                pageNumber: 1,
                pageSize: 8,
                orderCriteria: new List<OrderCriterion<Document>>
                {
                    new OrderCriterion<Document>(d => d.CreatedAt, SortDirection.Descending)
                },
                includes: new[] { "DocumentStatus", "DestinationLocation" });

            return page.Items;
        }

        /// <summary>
        /// Same type and status filter as the active lot count, limited to the eight most recently
        /// created batches.
        /// </summary>
        private async Task<IReadOnlyList<Document>> GetInProgressProductionBatchesAsync()
        {
            DocumentFilter filter = new DocumentFilter
            {
                DocumentTypeId = DocumentType.LPId,
                DocumentStatusIds = new List<Guid> { DocumentStatus.InProgressId }
            };

            // Requests Product and BOM related data with each batch, alongside its DocumentStatus.
            PaginatedResult<Document> page = await _documentService.GetPaginatedAsync(
                pageNumber: 1,
                pageSize: 8,
                filter: filter,
                orderCriteria: new List<OrderCriterion<Document>>
                {
                    new OrderCriterion<Document>(d => d.CreatedAt, SortDirection.Descending)
                },
                includes: new[] { "DocumentStatus", "Product", "BOM" });

            return page.Items;
        }
    }
}
