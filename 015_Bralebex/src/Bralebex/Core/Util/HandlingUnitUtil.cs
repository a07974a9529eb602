using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Util;

/// <summary>
/// Utility methods for building and querying handling unit collections used by controllers and view models.
/// </summary>
/// <remarks>
/// Provides shared helpers that operate across services and value objects so the UI layer can display
/// a unified, read-only list of handling units pending collection without duplicating query logic.
/// </remarks>
public static class HandlingUnitUtil
{ 
    /// <summary>
    /// Builds a list of <see cref="CollectionHandlingUnit"/> entries for units in production locations that have stock.
    /// </summary>
    /// <remarks>
    /// Combines the location, inventory, handling unit and document services to find raw egg handling units
    /// held in active egg house locations or in transit whose origin document is a GR document.
    /// The returned value objects are suitable for projection into UI view models or table rows in controllers.
    /// </remarks>
    /// <param name="documentService">The service used to load the origin documents.</param>
    /// <param name="handlingUnitService">The service that maps handling units to their origin documents.</param>
    /// <param name="inventoryService">The service that provides stock levels and stock history.</param>
    /// <param name="locationService">The service that provides production and destination locations.</param>
    /// <returns>
    /// A list of <see cref="CollectionHandlingUnit"/> entries, or an empty list when no eligible units exist.
    /// </returns>
    /// <example>
    /// <code>
    /// var pending = await HandlingUnitUtil.GetPendingCollectionHandlingUnitsAsync(documentService, handlingUnitService, inventoryService, locationService);
    /// foreach (var item in pending)
    ///     Console.WriteLine($"{item.HandlingUnit.SeriesCode}-{item.HandlingUnit.Counter}");
    /// </code>
    /// </example>
    public static async Task<List<CollectionHandlingUnit>> GetPendingCollectionHandlingUnitsAsync
    (
        IDocumentService documentService,
        IHandlingUnitService handlingUnitService,
        IInventoryService inventoryService,
        ILocationService locationService
    )
    {
        // Only active egg house locations that currently hold stock are searched; other production
        // locations are ignored.
        var productionLocationFilter = new LocationFilter
        {
            HasStock = true,
            InEggHouse = true,
            IsActive = true
        };

        // The transit location is appended after Distinct so units already collected and on the
        // move are listed alongside those still in egg houses.
        var locationIds = (await locationService.GetAllAsync(filter: productionLocationFilter))
            .Select(x => x.Id!.Value)
            .Distinct()
            .Concat([Location.InTransitId])
            .ToList();

        // IncludeTransit and IncludeVirtual let the stock query return rows for the transit
        // location added to locationIds.
        var stockLevelFilter = new InventoryFilter
        {
            HasHandlingUnit = true,
            LocationIds = locationIds,
            ProductTypeIds = [ProductType.RawEggId],
            IncludeTransit = true,
            IncludeVirtual = true
        };
        var stockLevels = await inventoryService.GetStockLevelsAsync(stockLevelFilter);
        // Rows without a handling unit are dropped because every later step dereferences
        // HandlingUnit with the null-forgiving operator.
        stockLevels = stockLevels.Where(x => x.HandlingUnit != null).ToList();

        // Distinct ensures each unit is looked up once, even when it has stock rows for several
        // products.
        var handlingUnitIds = stockLevels.Select(x => x.HandlingUnit!.Id!.Value).Distinct().ToList(); 
        var originDocumentIdMap = await handlingUnitService.GetOriginDocumentMapAsync(handlingUnitIds);
        var detachedOriginDocuments = await documentService.GetAllAsync(null, new DocumentFilter
        {
            Ids = originDocumentIdMap.Values.Distinct().ToList()
        }, ["OriginLocation"]);
        // ToDictionary throws if two returned documents share an Id.
        var originDocumentsById = detachedOriginDocuments.ToDictionary(d => d.Id!.Value);

        // Map each handling unit ID to its GR (Unidades Entradas a Granel Recebidas), if not a GR document skip
        var originDocumentMap = originDocumentIdMap
            .Where(kvp => originDocumentsById.ContainsKey(kvp.Value))
            .ToDictionary(kvp => kvp.Key, kvp => originDocumentsById[kvp.Value]);

        // Build the final list using direct lookups
        var items = new List<CollectionHandlingUnit>();
        // The loop produces one entry per stock row, so a unit holding several products appears
        // once per product.
        foreach (var stockLevel in stockLevels)
        {
            var handlingUnit = stockLevel.HandlingUnit!;
            // Units with no mapped origin document, or whose origin is not a GR document, are left
            // out.
            if (originDocumentMap.TryGetValue(handlingUnit.Id!.Value, out var originDocument)
                && originDocument.DocumentTypeId == DocumentType.GRId)
            {
                // Units outside the transit location keep this state, and their destination and
                // transport document stay null.
                var collectionHandlingUnitStateCode = CollectionHandlingUnitStateCode.AwaitingTransport;
                Location? destinationLocation = null;
                Document? transportDocument = null;

                // For units in transit, the latest inbound movement into the transit location
                // supplies the transport document.
                if (stockLevel.Location.IsTransit)
                {
                    var stockHistoryFilter = new InventoryFilter
                    {
                        HandlingUnitIds = [handlingUnit.Id!.Value],
                        ProductIds = [stockLevel.Product.Id!.Value],
                        IncludeTransit = true,
                        IncludeVirtual = true
                    };
                    // The history is narrowed to this unit and this product, matching the current
                    // stock row.
                    var stockHistory = await inventoryService.GetStockHistoryAsync(stockHistoryFilter);
                    var lastTransitEntry = stockHistory
                        .Where(x => x.LocationId == Location.InTransitId
                                    && x.Direction == StockMovementDirection.In)
                        .OrderByDescending(x => x.Date)
                        .FirstOrDefault();

                    // A unit in transit with no inbound transit movement is omitted entirely
                    // rather than listed as awaiting transport.
                    if (lastTransitEntry == null)
                        continue;

                    collectionHandlingUnitStateCode = CollectionHandlingUnitStateCode.InTransport;
                    transportDocument = lastTransitEntry.Document!;
                    if (transportDocument?.DestinationLocationId != null)
                    {
                        // The destination is only resolved when the transport document names one;
                        // otherwise it stays null.
                        destinationLocation = await locationService.FindByIdAsync(transportDocument.DestinationLocationId.Value);
                    }
                }

                // DestinationLocation and TransportDocument may still be null here; the
                // null-forgiving operators only silence compiler warnings.
                var item = new CollectionHandlingUnit
                {
                    HandlingUnit = handlingUnit,
                    Product = stockLevel.Product,
                    OriginLocation = originDocument.OriginLocation!,
                    CurrentLocation = stockLevel.Location!,
                    DestinationLocation = destinationLocation!,
                    CollectionDocument = originDocument,
                    TransportDocument = transportDocument!,
                    Quantity = stockLevel.Quantity!,
                    Uom = stockLevel.UOM!,
                    CollectionHandlingUnitStateCode = collectionHandlingUnitStateCode,
                };
                items.Add(item);
            }
        }

        // Entries are sorted by CollectedAt, newest first.
        return items.OrderByDescending(x => x.CollectedAt).ToList();
    }

    /// <summary>
    /// The counter is allocated per series, location and date before the identifier is built from
    /// those same values.
    /// </summary>
    public static async Task<Guid> CreateLpnAsync(Series series, DateTime date, Location location, Guid handlingUnitTypeId, ISequenceCounterService sequenceCounterService, IHandlingUnitService handlingUnitService)
    {
        var counter = await sequenceCounterService.AllocateNextLpnNumberAsync(series, location, date);
        var handlingUnit = new HandlingUnit()
        {
            HandlingUnitTypeId = handlingUnitTypeId,
            Counter = (int)counter,
            Date = date,
            LocationCode = location.Code,
            Series = series,
            SeriesCode = series.Code,
        };
        // The identifier is the series code, location code, yyMMdd date and a zero-padded counter.
        // For example, counter 7 gives the suffix 0007. D4 is only a minimum width, so counters
        // above 9999 lengthen the identifier.
        handlingUnit.HandlingUnitIdentifier = $"{handlingUnit.SeriesCode}{handlingUnit.LocationCode}{handlingUnit.Date.ToString("yyMMdd")}{handlingUnit.Counter.ToString("D4")}";
        return await handlingUnitService.SaveAsync(handlingUnit);
    }

    public static async Task<Guid> CreateSsccAsync(Company company, Guid handlingUnitTypeId, ISequenceCounterService sequenceCounterService, IHandlingUnitService handlingUnitService)
    {
        // The extension digit is passed to the allocator along with the prefix and is also written
        // as the payload's first digit.
        int extensionDigit = 0;
        var counter = await sequenceCounterService.AllocateNextSsccNumberAsync(company.GS1Prefix, extensionDigit);
        int totalLength = 17;
        // The payload is 17 digits without its check digit. A 7-digit prefix leaves 17 - 1 - 7 = 9
        // digits for the counter. D pads but never truncates, so a wider counter lengthens the
        // payload.
        var counterWidth = totalLength - 1 - company.GS1Prefix.Length;
        var counterFormat = $"D{counterWidth}";
        var payload = $"{extensionDigit}{company.GS1Prefix}{counter.ToString(counterFormat)}";
        // Appending the check digit gives the 18-character SSCC.
        var checkDigit = GtinUtil.CalculateCheckDigit(payload);
        var ssccCode = payload + checkDigit;
        var handlingUnit = new HandlingUnit
        {
            HandlingUnitTypeId = handlingUnitTypeId,
            Counter = (int)counter,
            HandlingUnitIdentifier = ssccCode,         // store the full SSCC here
            HandlingUnitIdentifierScheme = HandlingUnitIdentifierScheme.Sscc
        };
        return await handlingUnitService.SaveAsync(handlingUnit);
    }
}
