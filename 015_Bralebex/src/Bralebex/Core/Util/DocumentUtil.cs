using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Util;

public static class DocumentUtil
{
    private const string Lines = nameof(Document.DocumentLines);
    private const string Allocations = $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}";
    private const string DocumentAllocations = nameof(Document.DocumentLineAllocations);

    /// <summary>
    /// The whole document graph needed to edit a document: header references, lines and
    /// allocations, with the products as <see cref="ProductUtil.MinimalIncludes"/> loads them, and
    /// the production batches and grading results that a save writes back.
    /// </summary>
    public static string[] DocumentIncludes =>
    [
        nameof(Document.DocumentType),
        nameof(Document.DocumentStatus),
        nameof(Document.Series),
        nameof(Document.OriginLocation),
        nameof(Document.DestinationLocation),
        nameof(Document.Supplier),
        $"{nameof(Document.Supplier)}.{nameof(Supplier.EggProducerSites)}",
        nameof(Document.Customer),
        $"{nameof(Document.Customer)}.{nameof(Customer.CustomerAddresses)}",
        nameof(Document.DeliveryCustomerAddress),
        nameof(Document.Carrier),
        nameof(Document.Driver),
        nameof(Document.Vehicle),
        nameof(Document.DocumentProductionBatches),
        nameof(Document.DocumentEggGradingResults),
        Lines,
        $"{Lines}.{nameof(DocumentLine.UOM)}",
        $"{Lines}.{nameof(DocumentLine.Product)}",
        .. ProductUtil.MinimalIncludes.Select(p => $"{Lines}.{nameof(DocumentLine.Product)}.{p}"),
        Allocations,
        $"{Allocations}.{nameof(DocumentLineAllocation.UOM)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.ProductPackaging)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.Lot)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.OriginLocation)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.DestinationLocation)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.OriginHandlingUnit)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.DestinationHandlingUnit)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.DestinationHandlingUnit)}.{nameof(HandlingUnit.PackSpec)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.Product)}",
        .. ProductUtil.MinimalIncludes.Select(p => $"{Allocations}.{nameof(DocumentLineAllocation.Product)}.{p}"),
    ];

    /// <summary>
    /// The graph of a production reconciliation (RP) document: lines and allocations with their
    /// products, units, lots and batches; its grading results; and the document's allocations with
    /// the product, unit, packaging, lot, origin location and handling unit of each.
    /// </summary>
    public static string[] DocumentRPIncludes =>
    [
        nameof(Document.DocumentType),
        nameof(Document.DocumentStatus),
        nameof(Document.Series),
        nameof(Document.DocumentProductionBatches),
        Lines,
        $"{Lines}.{nameof(DocumentLine.Product)}",
        $"{Lines}.{nameof(DocumentLine.UOM)}",
        Allocations,
        $"{Allocations}.{nameof(DocumentLineAllocation.Product)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.UOM)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.Lot)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.ProductionBatch)}",
        nameof(Document.DocumentEggGradingResults),
        DocumentAllocations,
        $"{DocumentAllocations}.{nameof(DocumentLineAllocation.Product)}",
        $"{DocumentAllocations}.{nameof(DocumentLineAllocation.UOM)}",
        $"{DocumentAllocations}.{nameof(DocumentLineAllocation.ProductPackaging)}",
        $"{DocumentAllocations}.{nameof(DocumentLineAllocation.Lot)}",
        $"{DocumentAllocations}.{nameof(DocumentLineAllocation.OriginLocation)}",
        $"{DocumentAllocations}.{nameof(DocumentLineAllocation.OriginHandlingUnit)}",
    ];

    /// <summary>
    /// What the scan terminal's document list shows.
    /// </summary>
    public static string[] PdaListIncludes =>
    [
        nameof(Document.DocumentType),
        nameof(Document.DocumentStatus),
        nameof(Document.OriginLocation),
        nameof(Document.DestinationLocation),
        nameof(Document.Customer),
        nameof(Document.Supplier),
    ];

    /// <summary>
    /// What printing a document and its pallet labels reads: locations with parents and countries,
    /// parties, lines and allocations with products, units, packagings, lots and handling units.
    /// </summary>
    public static string[] PrintIncludes =>
    [
        nameof(Document.DocumentType),
        nameof(Document.DocumentStatus),
        nameof(Document.OriginLocation),
        $"{nameof(Document.OriginLocation)}.{nameof(Location.Parent)}",
        $"{nameof(Document.OriginLocation)}.{nameof(Location.Parent)}.{nameof(Location.Country)}",
        nameof(Document.DestinationLocation),
        $"{nameof(Document.DestinationLocation)}.{nameof(Location.Parent)}",
        $"{nameof(Document.DestinationLocation)}.{nameof(Location.Parent)}.{nameof(Location.Country)}",
        nameof(Document.Customer),
        nameof(Document.Supplier),
        nameof(Document.DeliveryCustomerAddress),
        $"{nameof(Document.DeliveryCustomerAddress)}.{nameof(CustomerAddress.Country)}",
        Lines,
        $"{Lines}.{nameof(DocumentLine.UOM)}",
        $"{Lines}.{nameof(DocumentLine.Product)}",
        $"{Lines}.{nameof(DocumentLine.Product)}.{nameof(Product.EggGrade)}",
        $"{Lines}.{nameof(DocumentLine.Product)}.{nameof(Product.EggProductionSystem)}",
        Allocations,
        $"{Allocations}.{nameof(DocumentLineAllocation.MainUOM)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.Product)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.Product)}.{nameof(Product.ProductUoms)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.Product)}.{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.ProductPackaging)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.Lot)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.Lot)}.{nameof(Lot.TradeLot)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.Lot)}.{nameof(Lot.EggProductionSystem)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.DestinationHandlingUnit)}",
    ];

    /// <summary>
    /// What the QR transfer of a document carries: its lines and allocations with lots and
    /// handling units.
    /// </summary>
    public static string[] QRCodeIncludes =>
    [
        Lines,
        Allocations,
        $"{Allocations}.{nameof(DocumentLineAllocation.Lot)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.OriginHandlingUnit)}",
        $"{Allocations}.{nameof(DocumentLineAllocation.DestinationHandlingUnit)}",
    ];

    /// <summary>
    /// One line per product and unit of the stock levels, with one allocation per stock level that
    /// takes its available quantity from its location, lot and handling unit to the destination,
    /// keeping the handling unit.
    /// </summary>
    public static async Task<List<DocumentLine>> GenerateLinesFromStockLevels(List<StockLevel> stockLevels, Location? destinationLocation, IProductService productService)
    {
        var lines = new List<DocumentLine>();
        foreach (var group in stockLevels.GroupBy(s => (ProductId: s.Product.Id, UomId: s.UOM.Id)))
        {
            var first = group.First();
            var product = await productService.FindByIdAsync(first.Product.Id!.Value, ProductUtil.MinimalIncludes) ?? first.Product;

            var allocations = group.Select(s => new DocumentLineAllocation
            {
                Product = product,
                ProductId = product.Id,
                ProductPackaging = s.ProductPackaging!,
                ProductPackagingId = s.ProductPackaging?.Id,
                UOM = s.UOM,
                UOMId = s.UOM.Id,
                Quantity = s.Available,
                Lot = s.Lot!,
                LotId = s.Lot?.Id,
                OriginLocation = s.Location,
                OriginLocationId = s.Location.Id,
                DestinationLocation = destinationLocation!,
                DestinationLocationId = destinationLocation?.Id,
                OriginHandlingUnit = s.HandlingUnit,
                OriginHandlingUnitId = s.HandlingUnit?.Id,
                DestinationHandlingUnit = s.HandlingUnit,
                DestinationHandlingUnitId = s.HandlingUnit?.Id,
            }).ToList();

            lines.Add(new DocumentLine
            {
                Product = product,
                ProductId = product.Id,
                UOM = first.UOM,
                UOMId = first.UOM.Id,
                Quantity = allocations.Sum(a => a.Quantity),
                DocumentLineAllocations = allocations,
            });
        }

        return lines;
    }

    /// <summary>
    /// Confirmed customer orders (EC) that are not yet completely fulfilled, with their customer.
    /// </summary>
    public static async Task<List<Document>> GetPendingCustomerOrders(IDocumentService documentService)
    {
        var confirmedOrders = await documentService.GetAllAsync(null, new DocumentFilter
        {
            DocumentTypeId = DocumentType.ECId,
            DocumentStatusIds = [DocumentStatus.ConfirmedId],
        }, [nameof(Document.Customer)]);

        var summaries = await documentService.GetFulfilmentSummariesAsync(confirmedOrders.Select(x => x.Id!.Value).Distinct().ToList());

        return confirmedOrders
            .Where(x => !summaries.TryGetValue(x.Id!.Value, out var summary) || summary.FulfillmentStateCode != FulfillmentStateCode.Complete)
            .ToList();
    }

    /// <summary>
    /// The statuses of a document type's workflow, as its status mappings give them: the initial
    /// one a new document takes, the final one it is posted to (final and selectable) and the one
    /// it is cancelled to (final, not selectable).
    /// </summary>
    public static async Task<(DocumentStatus Initial, DocumentStatus Final, DocumentStatus Cancel)> GetWorkflowStatusesAsync(
        IDocumentTypeDocumentStatusMappingService mappingService, Guid documentTypeId)
    {
        var mappings = await mappingService.GetByDocumentTypeIdAsync(documentTypeId, [nameof(DocumentTypeDocumentStatusMapping.DocumentStatus)]);
        DocumentStatus Find(Func<DocumentTypeDocumentStatusMapping, bool> match, string name) => mappings.Where(match).MinBy(m => m.SortOrder)?.DocumentStatus
            ?? throw new InvalidOperationException($"Estado {name} do tipo de documento não configurado.");

        return (Find(m => m.IsInitial, "inicial"), Find(m => m.IsFinal && m.CanBeSelected, "final"), Find(m => m.IsFinal && !m.CanBeSelected, "de anulação"));
    }

    /// <summary>
    /// The production run's RP reconciliations, with the RP includes. One production run may hold
    /// at most one; more than one is treated as inconsistent data rather than picking one.
    /// </summary>
    public static async Task<List<Document>> GetProductionReconciliationsAsync(IDocumentService documentService, Guid productionRunId)
    {
        var documents = await documentService.GetAllAsync(
            filter: new DocumentFilter { DocumentTypeId = DocumentType.RPId, ProductionRunId = productionRunId },
            includes: DocumentRPIncludes);
        if (documents.Count > 1)
            throw new Exception("Existe mais de uma reconciliação RP para a produção selecionada.");

        return documents;
    }

    /// <summary>
    /// Creates a new handling unit for the document and loads it: an SSCC when the company has a
    /// GS1 prefix, otherwise a license plate number of the document's series, date and destination
    /// (or, lacking one, origin) location. Failures come back as the result's error.
    /// </summary>
    public static async Task<Result<HandlingUnit>> TryCreateHandlingUnitAsync(
        DocumentModel documentModel,
        Company company,
        Guid handlingUnitTypeId,
        ISequenceCounterService sequenceCounterService,
        IHandlingUnitService handlingUnitService)
    {
        try
        {
            Guid handlingUnitId;
            if (!string.IsNullOrWhiteSpace(company.GS1Prefix))
            {
                handlingUnitId = await HandlingUnitUtil.CreateSsccAsync(company, handlingUnitTypeId, sequenceCounterService, handlingUnitService);
            }
            else
            {
                if (documentModel.Series == null)
                    return Result<HandlingUnit>.Fail("O documento não tem série definida.");

                var location = documentModel.DestinationLocation ?? documentModel.OriginLocation;
                if (location == null)
                    return Result<HandlingUnit>.Fail("O documento não tem armazém definido.");

                handlingUnitId = await HandlingUnitUtil.CreateLpnAsync(documentModel.Series, documentModel.Date, location, handlingUnitTypeId, sequenceCounterService, handlingUnitService);
            }

            var handlingUnit = await handlingUnitService.FindByIdAsync(handlingUnitId);
            return handlingUnit == null
                ? Result<HandlingUnit>.Fail("Volume criado não encontrado.")
                : Result<HandlingUnit>.Success(handlingUnit);
        }
        catch (Exception ex)
        {
            return Result<HandlingUnit>.Fail(ex.Message);
        }
    }
}
