/*
 * Builds pallet-label print data for handling units and sends it to a report printer.
 * PrintPalletLabels loads stock levels for the requested units and groups them per unit. It then
 * finds each unit's origin document through the handling unit service and the document service,
 * and calls MakeHandlingUnitPrintDto once for each unit that has both stock and a loaded document.
 * The resulting list goes to the report manager under "Company" and "PalletLabel" keys, together
 * with the company record. MakeHandlingUnitPrintDto only maps data and uses none of the injected
 * services.
 */
using Bralebex.Core.Dtos.Print;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Reporting.Interfaces;
using static Bralebex.Core.Util.DocumentUtil;

namespace Bralebex.Client.Services;

public class HandlingUnitPrintingService(
    ICompanyService companyService,
    IDocumentService documentService,
    IHandlingUnitService handlingUnitService,
    IInventoryService inventoryService,
    IReportFileService reportFileService)
{
    private readonly ICompanyService _companyService = companyService;
    private readonly IDocumentService _documentService = documentService;
    private readonly IHandlingUnitService _handlingUnitService = handlingUnitService;
    private readonly IInventoryService _inventoryService = inventoryService;
    private readonly IReportFileService _reportFileService = reportFileService;

    /// <summary>
    /// Flattens one handling unit, its stock levels and one origin document into a print DTO. Names
    /// and addresses of the origin and destination are copied from the document's own stored
    /// fields. Parent locations, customer and supplier codes and the delivery address are read
    /// through navigation properties, and each becomes an empty string when that property is null.
    /// The carrier's code and VAT number are always empty strings.
    /// </summary>
    public HandlingUnitPrintDto MakeHandlingUnitPrintDto(HandlingUnit handlingUnit, List<StockLevel> stockLevels, Document document)
    {
        // Each location's parent is built one level deep with Parent = null, so the print model
        // never nests further. A parent DTO filled with empty strings is still created when the
        // location has no parent.
        var result = new HandlingUnitPrintDto()
        {
            HandlingUnitIdentifier = handlingUnit.HandlingUnitIdentifier,
            SeriesCode = handlingUnit.SeriesCode,
            HandlingUnitProducts = [],
            OriginDocument = new DocumentHeaderPrintDto
            {
                DocumentTypeCode = document.DocumentType?.Code ?? string.Empty,
                SeriesCode = document.SeriesCode,
                Number = document.Number,
                DocumentStatusCode = document.DocumentStatus.Code,
                Date = document.Date,
                DispatchDate = document.DispatchDate,
                Barcode = document.Barcode,
                SupplierDocumentReference = document.SupplierDocumentReference,
                CustomerDocumentReference = document.CustomerDocumentReference,

                OriginLocation = new LocationPrintDto
                {
                    Name = document.OriginLocationName,
                    Address = new AddressPrintDto
                    {
                        Street = document.OriginLocationAddress,
                        City = document.OriginLocationCity,
                        PostalCode = document.OriginLocationPostalCode,
                        CountryName = document.OriginLocationCountryName,
                    },
                    Parent = new LocationPrintDto
                    {
                        Name = document.OriginLocation?.Parent?.Name ?? string.Empty,
                        Address = new AddressPrintDto
                        {
                            Street = document.OriginLocation?.Parent?.Address ?? string.Empty,
                            City = document.OriginLocation?.Parent?.City ?? string.Empty,
                            PostalCode = document.OriginLocation?.Parent?.PostalCode ?? string.Empty,
                            CountryName = document.OriginLocation?.Parent?.Country?.Name ?? string.Empty,
                        },
                        Parent = null,
                    },
                },

                DestinationLocation = new LocationPrintDto
                {
                    Name = document.DestinationLocationName,
                    Address = new AddressPrintDto
                    {
                        Street = document.DestinationLocationAddress,
                        City = document.DestinationLocationCity,
                        PostalCode = document.DestinationLocationPostalCode,
                        CountryName = document.DestinationLocationCountryName,
                    },
                    Parent = new LocationPrintDto
                    {
                        Name = document.DestinationLocation?.Parent?.Name ?? string.Empty,
                        Address = new AddressPrintDto
                        {
                            Street = document.DestinationLocation?.Parent?.Address ?? string.Empty,
                            City = document.DestinationLocation?.Parent?.City ?? string.Empty,
                            PostalCode = document.DestinationLocation?.Parent?.PostalCode ?? string.Empty,
                            CountryName = document.DestinationLocation?.Parent?.Country?.Name ?? string.Empty,
                        },
                        Parent = null,
                    },
                },

                Customer = new CustomerPrintDto
                {
                    Code = document.Customer?.Code ?? string.Empty,
                    Name = document.CustomerName,
                    VatNumber = document.Customer?.VatNumber ?? string.Empty,
                },

                Supplier = new SupplierPrintDto
                {
                    Code = document.Supplier?.Code ?? string.Empty,
                    Name = document.SupplierName,
                    VatNumber = document.Supplier?.VatNumber ?? string.Empty,
                },

                DeliveryAddress = new AddressPrintDto
                {
                    Street = document.DeliveryCustomerAddress?.Address ?? string.Empty,
                    City = document.DeliveryCustomerAddress?.City ?? string.Empty,
                    PostalCode = document.DeliveryCustomerAddress?.PostalCode ?? string.Empty,
                    CountryName = document.DeliveryCustomerAddress?.Country.Name ?? string.Empty,
                },

                Driver = new DriverPrintDto
                {
                    Name = document.DriverName,
                },
                Vehicle = new VehiclePrintDto
                {
                    Model = document.VehicleModel,
                    LicensePlate = document.VehicleLicensePlate,
                },
                Carrier = new CarrierPrintDto
                {
                    Code = string.Empty,
                    Name = document.CarrierName,
                    VatNumber = string.Empty,
                },
            }
        };

        // Each stock level becomes its own product line with no merging, so two stock levels of
        // the same product and lot give two lines.
        foreach (var stockLevel in stockLevels)
        {
            // The quantity starts in the stock level's own UOM and keeps it when the product has
            // no operational UOM.
            var quantity = stockLevel.Quantity;
            var uom = stockLevel.UOM;

            // A product with an operational UOM is converted to that unit by dividing by its
            // ToBaseFactor, so 360 with a factor of 12 gives 30. ProductUoms must contain an entry
            // for OperationalUOMId, or First throws InvalidOperationException.
            if (stockLevel.Product.OperationalUOMId != null)
            {
                var pUom = stockLevel.Product.ProductUoms.First(x => x.UOMId == stockLevel.Product.OperationalUOMId);
                uom = pUom.UOM;
                quantity = quantity / pUom.ToBaseFactor;
            }

            // Quantity is the converted quantity divided by the packaging quantity, and the
            // divisor is 1 when there is no packaging. For example, 30 with a packaging quantity
            // of 6 gives 5, while ContainedQuantity keeps 30. The Uom factor is fixed at 1 because
            // the quantity is already in the chosen unit.
            result.HandlingUnitProducts.Add(new()
            {
                Product = new ProductPrintDto()
                {
                    Reference = stockLevel.Product.Reference ?? string.Empty,
                    Name = stockLevel.Product.Name ?? string.Empty,
                    Barcode = string.Empty,
                    EggGradeCode = stockLevel.Product?.EggGrade?.Code ?? string.Empty,
                    EggProductionSystemName = stockLevel.Product?.EggProductionSystem?.Name ?? string.Empty,
                },
                ProductPackaging = new ProductPackagingPrintDto()
                {
                    Name = stockLevel.ProductPackaging?.Name ?? string.Empty,
                    Quantity = stockLevel.ProductPackaging?.Quantity ?? 0,
                    Gtin = stockLevel.ProductPackaging?.GTIN ?? string.Empty,
                    AltReference = stockLevel.ProductPackaging?.AltReference ?? string.Empty,
                },
                Quantity = quantity / (stockLevel.ProductPackaging?.Quantity ?? 1),
                ContainedQuantity = quantity,
                Uom = new UomPrintDto()
                {
                    Name = uom?.Name ?? string.Empty,
                    Abbreviation = uom?.Abbreviation ?? string.Empty,
                    Factor = 1,
                },
                Lot = new LotPrintDto()
                {
                    Code = stockLevel.Lot?.Code ?? string.Empty,
                    TradeLotCode = stockLevel.Lot?.TradeLot?.Code ?? string.Empty,
                    LayDate = stockLevel.Lot?.LayDate,
                    EggProducerCode = stockLevel.Lot?.EggProducerCode ?? string.Empty,
                    BestBeforeDate = stockLevel.Lot?.BestBeforeDate,
                    EggProductionSystemName = stockLevel.Lot?.EggProductionSystem?.Name ?? string.Empty,
                },
            });
        }
        return result;
    }

    /// <summary>
    /// Prints one label for each requested handling unit that has at least one stock level and an
    /// origin document that could be loaded. Units missing either are dropped without notice. The
    /// grouping dictionary is keyed by the HandlingUnit object taken from each group's first stock
    /// level, and lookups go through its Id. The report is fetched before the empty check, so an
    /// unknown reportId throws even when nothing would print.
    /// </summary>
    public async Task PrintPalletLabels(List<Guid> handlingUnitIds, string printer, string reportId, int numCopies)
    {
        // Restricting the filter to the given ids keeps stock of other units out of the labels.
        var stockLevelsFilter = new InventoryFilter
        {
            HandlingUnitIds = handlingUnitIds,
        };

        // Carrega os níveis de stock das handling units
        var stockLevels = await _inventoryService.GetStockLevelsAsync(stockLevelsFilter);

        // Monta mapa de HandlingUnits com os seus StockLevels
        var stockLevelsByHandlingUnit = stockLevels
            .GroupBy(l => l.HandlingUnit.Id!.Value)
            .ToDictionary(
                g => g.First().HandlingUnit,
                g => g.ToList()
            );

        // Carrega os documentos de origem das handling units
        var originDocumentIdMap = await _handlingUnitService.GetOriginDocumentMapAsync(handlingUnitIds);
        // Distinct ids mean several units that share an origin document cause only one load. The
        // mapping reads OriginLocation.Parent, DestinationLocation.Parent and
        // DeliveryCustomerAddress.Country, so without those loaded the label shows empty strings.
        var originDocuments = await _documentService.GetAllAsync(null, new DocumentFilter
        {
            Ids = [.. originDocumentIdMap.Values.Distinct()],
        }, PrintIncludes);

        // Every loaded document must have a non-null Id, or .Value throws.
        var originDocumentsById = originDocuments.ToDictionary(d => d.Id!.Value);
        // Maps handling unit id to its loaded document. A unit whose document id was not returned
        // is left out here, so it is skipped later rather than causing an error.
        var originDocumentMap = originDocumentIdMap
            .Where(kvp => originDocumentsById.ContainsKey(kvp.Value))
            .ToDictionary(kvp => kvp.Key, kvp => originDocumentsById[kvp.Value]);

        // Carrega o relatório
        var reportFile = await _reportFileService.FindByIdAsync(reportId) ?? throw new Exception($"Relatório {reportId} não encontrado");

        // Constrói os dtos para imprime
        var dtos = stockLevelsByHandlingUnit
            .Where(kvp => originDocumentMap.ContainsKey(kvp.Key.Id!.Value))
            .Select(kvp => MakeHandlingUnitPrintDto(kvp.Key, kvp.Value, originDocumentMap[kvp.Key.Id!.Value]))
            .ToList();

        // Returning here skips resolving the report manager and loading the company when there are
        // no labels.
        if (dtos.Count == 0)
        {
            return;
        }

        // The report manager comes from the service locator, not the constructor, so it is only
        // resolved when labels will actually print.
        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();
        var company = await _companyService.GetAsync();
        // The report reads its data sources by these key names. The company goes in a one-element
        // array because every parameter value must be IEnumerable.
        var parameters = new Dictionary<string, System.Collections.IEnumerable>
        {
            { "Company", new[] { company } },
            { "PalletLabel", dtos },
        };

        await reportManager.Print(reportFile, printer, numCopies, parameters);
    }
}
