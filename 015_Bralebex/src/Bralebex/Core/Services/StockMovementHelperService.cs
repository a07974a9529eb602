using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.ValueObjects;
using Bralebex.Core.Util;

namespace Bralebex.Core.Services;

public class StockMovementHelperService(
    IDocumentStatusService documentStatusService,
    IDocumentTypeDocumentStatusMappingService documentTypeDocumentStatusMappingService,
    IDocumentTypeService documentTypeService,
    IHandlingUnitService handlingUnitService,
    ILocationService locationService,
    ILotService lotService,
    IProductService productService,
    IUOMService uomService)
{
    public async Task<Document> CreateMSDocumentAsync(
        Series series, // series should be locked by the caller, since this method CAN NOT be in a transaction
        StockLevelReference stockLevelReference,
        decimal quantity,
        Guid destinationLocationId,
        bool keepHandlingUnit)
    {
        // --- INDIVIDUAL QUERIES OR LITTLE BULK

        var documentTypes = await documentTypeService.GetAllAsync(); // around 37 rows as of june 2026, might become just a few more

        // Without an "MS" type this is null; the lookup below then finds no mapping and throws.
        var msDocumentType = documentTypes.FirstOrDefault(dt => dt.Code == "MS"); // might be null

        var documentStatuses = await documentStatusService.GetAllAsync(); // around 20 rows as of june 2026, might become just a few hundred

        var documentTypeDocumentStatusMappings = await documentTypeDocumentStatusMappingService.GetAllAsync(); // around 130 rows as of june 2026, might become just a few thousand, better to call once than over and over again

        // The document is built straight into a final status, so the MS type needs a mapping that
        // is final and can be cancelled; First throws if there is none.
        var finalDocumentStatusMapping = documentTypeDocumentStatusMappings.First(m =>
            m.DocumentTypeId == msDocumentType?.Id && 
            m.IsFinal && 
            m.CanBeCanceled); // might throw InvalidOperationException

        var finalDocumentStatus = documentStatuses.First(ds =>
            ds.Id == finalDocumentStatusMapping.DocumentStatusId);

        var product = await productService.FindByIdAsync(stockLevelReference.ProductId, ProductUtil.MinimalIncludes); // use .Includes(...) to find only what you need, normal lookups "cost an arm and a leg"

        var originLocation = await locationService.FindByIdAsync(stockLevelReference.LocationId); // normal lookups "cost an arm and a leg"

        var destinationLocation = await locationService.FindByIdAsync(destinationLocationId); // normal lookups "cost an arm and a leg"

        // Since this method CAN NOT be in a transaction, the caller needs to lock the document series

        // --- CREATES THE ENTITIES - STILL INDIVIDUAL QUERIES OR LITTLE BULK

        var uom = await uomService.FindByIdAsync(stockLevelReference.UOMId);

        // Handling unit and lot are optional on the stock level and are only looked up when their
        // ids are set.
        var handlingUnit = stockLevelReference.HandlingUnitId == null ? null
            : await handlingUnitService.FindByIdAsync(stockLevelReference.HandlingUnitId.Value);

        var lot = stockLevelReference.LotId == null ? null
            : await lotService.FindByIdAsync(stockLevelReference.LotId.Value);

        var documentModel = new DocumentModel(new Document
        {
            DocumentType = msDocumentType,
            DocumentStatus = finalDocumentStatus,
            Series = series,
            Date = DateTime.Today,
            OriginLocation = originLocation,
            DestinationLocation = destinationLocation
        });

        var documentLineModel = new DocumentLineModel(new DocumentLine
        {
            Product = product,
            Quantity = quantity,
            UOM = uom
        });

        // The selected unit has to match the stock level's unit; First throws if that unit isn't
        // among the line's options.
        documentLineModel.SelectedUomOption = documentLineModel.UomOptions.First(o => o.Uom.Id == uom.Id);

        // Stock is kept per packaging, so the allocation moves the stock level's packaging.
        var documentLineAllocationModel = new DocumentLineAllocationModel(new DocumentLineAllocation
        {
            Product = product,
            ProductPackagingId = stockLevelReference.ProductPackagingId,
            Quantity = quantity,
            UOM = uom,
            OriginLocation = originLocation,
            DestinationLocation = destinationLocation,
            Lot = lot,
            OriginHandlingUnit = handlingUnit,
            DestinationHandlingUnit = keepHandlingUnit ? handlingUnit : null
        });

        documentLineAllocationModel.SelectedUomOption = documentLineAllocationModel.UomOptions.First(o => o.Uom.Id == uom.Id);

        documentLineModel.DocumentLineAllocations.Add(documentLineAllocationModel);

        documentModel.DocumentLines.Add(documentLineModel);

        // Nothing here is saved; the caller saves the returned document while the series stays
        // locked.
        return documentModel.GetEntity(); // The caller is responsible for saving
    }

    /// <summary>
    /// Convenience overload: builds an MS (stock movement) document from an existing <see cref="StockLevel"/>.
    /// Reuses the same locking/transaction guidance as <see cref="CreateMSDocumentAsync(Series, StockLevelReference, decimal, Guid, bool)"/>.
    /// </summary>
    public async Task<Document> CreateMSDocumentAsync(
        Series series, // series should be locked by the caller, since this method CAN NOT be in a transaction
        StockLevel stockLevel,
        Location destinationLocation,
        bool keepHandlingUnit)
    {
        return await CreateMSDocumentAsync(
            series,
            StockLevelReference.FromStockLevel(stockLevel),
            stockLevel.Quantity,
            destinationLocation.Id!.Value,
            keepHandlingUnit);
    }
}
