/*
 * Prints documents, offline shipments, pallet labels and packaging labels through a report
 * manager. Each public method first loads its source records: the report file and company for
 * every method, plus the document or offline shipment where one applies. A document or offline
 * shipment is turned into a DocumentPrintDto by one of the two MakeDocumentPrintDto overloads. The
 * report manager then receives a dictionary of named datasets such as "Company", "Document",
 * "QRCodes", "PalletLabel" or "PackagingLabel". The pallet-label methods reuse the same conversion
 * but pass on only its handling units, optionally filtered by identifier. The service keeps no
 * state between calls beyond its four injected services.
 */
using System.Collections;
using Bralebex.Core.Dtos;
using Bralebex.Core.Dtos.Print;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.QR;
using Bralebex.Reporting.Interfaces;

namespace Bralebex.Client.Services;

/// <summary>
/// Calls do not depend on each other. A lookup that returns null raises a plain Exception with a
/// Portuguese message before any report is sent to the printer.
/// </summary>
public class DocumentPrintingService
{
    /// <summary>
    /// Supplies the company record that every report receives as its one-item "Company" dataset.
    /// </summary>
    private readonly ICompanyService _companyService;
    /// <summary>
    /// Loads documents for printing and also the related document list that QR parts are built
    /// from.
    /// </summary>
    private readonly IDocumentService _documentService;
    /// <summary>
    /// Loads offline shipments for the two offline print methods.
    /// </summary>
    private readonly IOfflineShipmentService _offlineShipmentService;
    /// <summary>
    /// Resolves the report layout by id; every call here passes true as the second argument.
    /// </summary>
    private readonly IReportFileService _reportFileService;

    /// <summary>
    /// The four services arrive through constructor injection, while IReportManager is fetched from
    /// ServiceLocator at print time.
    /// </summary>
    public DocumentPrintingService(
        ICompanyService companyService,
        IDocumentService documentService,
        IOfflineShipmentService offlineShipmentService,
        IReportFileService reportFileService)
    {
        _companyService = companyService;
        _documentService = documentService;
        _offlineShipmentService = offlineShipmentService;
        _reportFileService = reportFileService;
    }

    /// <summary>
    /// Loads the document with DocumentUtil.PrintIncludes, which are meant to bring in the
    /// navigations the mapping reads. The result may be null, and each caller turns that into an
    /// exception.
    /// </summary>
    private async Task<Document> FindDocument(Guid documentId) =>     
        await _documentService.FindByIdAsync(documentId, DocumentUtil.PrintIncludes);    

    // Mapeamento para Print DTOs
    private static DocumentPrintDto MakeDocumentPrintDto(Document document)
    {
        // Mutates the loaded entity: a null line collection is replaced with an empty list so that
        // both the handling-unit pass and the line projection below can iterate it. A document
        // with no lines yields a DTO whose DocumentLines and HandlingUnits are both empty.
        document.DocumentLines ??= new List<DocumentLine>();

        // Names and addresses of the locations, customer and supplier come from text stored on the
        // document itself. Parent locations, codes and VAT numbers come from navigation entities
        // and become empty strings when those are absent. Carrier code and VAT number are always
        // empty.
        var documentDto = new DocumentPrintDto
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
                    CountryName = document.OriginLocationCountryName
                },
                Parent = new LocationPrintDto
                {
                    Name = document.OriginLocation?.Parent?.Name ?? string.Empty,
                    Address = new AddressPrintDto
                    {
                        Street = document.OriginLocation?.Parent?.Address ?? string.Empty,
                        City = document.OriginLocation?.Parent?.City ?? string.Empty,
                        PostalCode = document.OriginLocation?.Parent?.PostalCode ?? string.Empty,
                        CountryName = document.OriginLocation?.Parent?.Country?.Name ?? string.Empty
                    }
                }
            },
            DestinationLocation = new LocationPrintDto
            {
                Name = document.DestinationLocationName,
                Address = new AddressPrintDto
                {
                    Street = document.DestinationLocationAddress,
                    City = document.DestinationLocationCity,
                    PostalCode = document.DestinationLocationPostalCode,
                    CountryName = document.DestinationLocationCountryName
                },
                Parent = new LocationPrintDto
                {
                    Name = document.DestinationLocation?.Parent?.Name ?? string.Empty,
                    Address = new AddressPrintDto
                    {
                        Street = document.DestinationLocation?.Parent?.Address ?? string.Empty,
                        City = document.DestinationLocation?.Parent?.City ?? string.Empty,
                        PostalCode = document.DestinationLocation?.Parent?.PostalCode ?? string.Empty,
                        CountryName = document.DestinationLocation?.Parent?.Country?.Name ?? string.Empty
                    }
                }
            },
            Customer = new CustomerPrintDto
            {
                Code = document.Customer?.Code ?? string.Empty,
                Name = document.CustomerName,
                VatNumber = document.Customer?.VatNumber ?? string.Empty
            },
            Supplier = new SupplierPrintDto
            {
                Code = document.Supplier?.Code ?? string.Empty,
                Name = document.SupplierName,
                VatNumber = document.Supplier?.VatNumber ?? string.Empty
            },
            DeliveryAddress = new AddressPrintDto
            {
                Street = document.DeliveryCustomerAddress?.Address ?? string.Empty,
                City = document.DeliveryCustomerAddress?.City ?? string.Empty,
                PostalCode = document.DeliveryCustomerAddress?.PostalCode ?? string.Empty,
                CountryName = document.DeliveryCustomerAddress?.Country.Name ?? string.Empty
            },
            Driver = new DriverPrintDto
            {
                Name = document.DriverName,
            },
            Vehicle = new VehiclePrintDto
            {
                Model = document.VehicleModel,
                LicensePlate = document.VehicleLicensePlate
            },
            Carrier = new CarrierPrintDto
            {
                Code = string.Empty,
                Name = document.CarrierName,
                VatNumber = string.Empty
            },
            DocumentLines = new List<DocumentLinePrintDto>(),
            HandlingUnits = new List<HandlingUnitPrintDto>()
        };

        // SSCCs únicos para evitar duplicação
        var handlingUnitsDict = new List<HandlingUnitPrintDto>();

        // The first pass builds the document-wide handling-unit list. Each allocation that targets
        // a destination handling unit adds one product entry to that unit, so a unit fed by
        // several lines or allocations lists all of them in order of appearance.
        foreach (var dl in document.DocumentLines)
        {
            // Normalizes the allocation list in place; the line projection further down also
            // iterates these lists.
            dl.DocumentLineAllocations ??= new List<DocumentLineAllocation>();
            foreach (var documentLineAllocation in dl.DocumentLineAllocations)
            {
                // Allocations without a destination handling unit add nothing here and are also
                // left out of each line's HandlingUnits below.
                if (documentLineAllocation.DestinationHandlingUnit != null)
                {
                    // Se o SSCC já existe na lista, reutiliza, senão cria
                    if (!handlingUnitsDict.Any(hu => hu.HandlingUnitIdentifier == documentLineAllocation.DestinationHandlingUnit.HandlingUnitIdentifier))
                    {
                        // Units are matched by HandlingUnitIdentifier with a linear search, so
                        // allocations with the same identifier share one DTO and the SeriesCode of
                        // the first one seen is kept. Each DTO points back at documentDto, which
                        // makes the object graph cyclic.
                        handlingUnitsDict.Add(new HandlingUnitPrintDto
                        {
                            HandlingUnitIdentifier = documentLineAllocation.DestinationHandlingUnit.HandlingUnitIdentifier,
                            SeriesCode = documentLineAllocation.DestinationHandlingUnit.SeriesCode,
                            HandlingUnitProducts = [],
                            OriginDocument = documentDto
                        });
                    }

                    // This lookup cannot come up empty, because a unit with this identifier was
                    // added just above when it was missing.
                    var su = handlingUnitsDict.First(hu => hu.HandlingUnitIdentifier == documentLineAllocation.DestinationHandlingUnit.HandlingUnitIdentifier);

                    // Starts from the quantity and unit in the main unit of measure; these stand
                    // when the product has no operational unit.
                    decimal quantity = documentLineAllocation.MainUOMQuantity;
                    var uom = documentLineAllocation.MainUOM;

                    // When the allocation's product defines an operational unit, the quantity is
                    // converted into it by dividing by that unit's ToBaseFactor: 360 main units
                    // with a factor of 30 become 12. First throws if the product has no ProductUom
                    // with that unit id.
                    if (documentLineAllocation.Product.OperationalUOMId.HasValue)
                    {
                        var productUomn = documentLineAllocation.Product.ProductUoms.First(x => x.UOMId == documentLineAllocation.Product.OperationalUOMId);
                        uom = productUomn.UOM;
                        quantity /= productUomn.ToBaseFactor;
                    }

                    // Product details are read from the line's product, while the unit conversion
                    // above used the allocation's product. Quantity counts packages: 12 units with
                    // a packaging quantity of 6 print as Quantity 2 and ContainedQuantity 12.
                    // Without packaging the divisor is 1, so both values are equal. The printed
                    // unit factor is fixed at 1 because the quantity is already converted.
                    su.HandlingUnitProducts.Add(new HandlingUnitProductPrintDto
                    {
                        Product = new ProductPrintDto
                        {
                            Reference = dl.Product?.Reference ?? string.Empty,
                            Name = dl.Product?.Name ?? string.Empty,
                            Barcode = string.Empty,
                            EggGradeCode = dl.Product?.EggGrade?.Code ?? string.Empty,
                            EggProductionSystemName = dl.Product?.EggProductionSystem?.Name ?? string.Empty
                        },
                        ProductPackaging = new ProductPackagingPrintDto
                        {
                            Name = documentLineAllocation.ProductPackaging?.Name ?? string.Empty,
                            Quantity = documentLineAllocation.ProductPackaging?.Quantity ?? 0,
                            Gtin = documentLineAllocation.ProductPackaging?.GTIN ?? string.Empty,
                            AltReference = documentLineAllocation.ProductPackaging?.AltReference ?? string.Empty
                        },
                        Quantity = quantity / (documentLineAllocation.ProductPackaging?.Quantity ?? 1),
                        ContainedQuantity = quantity,
                        Uom = new UomPrintDto
                        {
                            Name = uom?.Name ?? string.Empty,
                            Abbreviation = uom?.Abbreviation ?? string.Empty,
                            Factor = 1
                        },
                        Lot = new LotPrintDto
                        {
                            Code = documentLineAllocation.Lot?.Code ?? string.Empty,
                            TradeLotCode = documentLineAllocation.Lot?.TradeLot?.Code ?? string.Empty,
                            LayDate = documentLineAllocation.Lot?.LayDate,
                            EggProducerCode = documentLineAllocation.Lot?.EggProducerCode ?? string.Empty,
                            BestBeforeDate = documentLineAllocation.Lot?.BestBeforeDate,
                            EggProductionSystemName = documentLineAllocation.Lot?.EggProductionSystem?.Name ?? string.Empty
                        },
                    });
                }
            }
        }

        // The second pass projects each line on its own, taking quantity, unit name and
        // abbreviation from the line's stored fields and the factor from its UOM entity. Each
        // line's HandlingUnits holds one DTO with no products per qualifying allocation, without
        // deduplication. A line with two allocations into the same unit therefore lists that unit
        // twice, and these objects are separate from the shared list built above.
        documentDto.DocumentLines = [.. document.DocumentLines.Select(dl => new DocumentLinePrintDto
        {
            Description = dl.Description,
            Product = new ProductPrintDto
            {
                Reference = dl.ProductReference,
                Name = dl.Description,
                Barcode = string.Empty,
                EggGradeCode = dl.Product?.EggGrade?.Code ?? string.Empty,
                EggProductionSystemName = dl.Product?.EggProductionSystem?.Name ?? string.Empty
            },
            Uom = new UomPrintDto
            {
                Name = dl.UOMName,
                Abbreviation = dl.UOMAbbreviation,
                Factor = dl.UOM.Factor
            },
            Quantity = dl.Quantity,
            HandlingUnits = [.. (dl.DocumentLineAllocations! ?? new List<DocumentLineAllocation>())
                    .Where(dla => dla.DestinationHandlingUnit != null)
                    .Select(dla => new HandlingUnitPrintDto
                    {
                        HandlingUnitIdentifier = dla.DestinationHandlingUnit!.HandlingUnitIdentifier,
                        SeriesCode = dla.DestinationHandlingUnit.SeriesCode,
                        HandlingUnitProducts = [],
                        OriginDocument = documentDto
                    })
            ],
        })];

        // The document-level handling units are the deduplicated ones that carry the product
        // entries.
        documentDto.HandlingUnits = handlingUnitsDict;

        return documentDto;
    }

    /// <summary>
    /// Maps an offline shipment onto the same DocumentPrintDto shape so the same report layouts can
    /// be fed. The type code is fixed to "EO" and the status code is the text form of
    /// OfflineShipmentStatusCode. Destination, supplier, driver, vehicle and dispatch date carry no
    /// data. Handling units are keyed by a plain identifier string instead of an entity.
    /// </summary>
    private static DocumentPrintDto MakeDocumentPrintDto(OfflineShipment offlineShipment)
    {
        // Same in-place normalization as the document mapping, so an offline shipment with no
        // lines maps to empty lists.
        offlineShipment.OfflineShipmentLines ??= new List<OfflineShipmentLine>();

        // Origin location, customer, delivery address and carrier name come from navigation
        // entities, with empty strings when these are null.
        var documentDto = new DocumentPrintDto
        {
            DocumentTypeCode = "EO",
            SeriesCode = "",
            Number = offlineShipment.Number,
            DocumentStatusCode = offlineShipment.OfflineShipmentStatusCode.ToString(),
            Date = offlineShipment.Date,
            DispatchDate = null,
            Barcode = offlineShipment.Barcode,
            SupplierDocumentReference = string.Empty,
            CustomerDocumentReference = offlineShipment.CustomerDocumentReference,
            OriginLocation = new LocationPrintDto
            {
                Name = offlineShipment.OriginLocation?.Name ?? string.Empty,
                Address = new AddressPrintDto
                {
                    Street = offlineShipment.OriginLocation?.Address ?? string.Empty,
                    City = offlineShipment.OriginLocation?.City ?? string.Empty,
                    PostalCode = offlineShipment.OriginLocation?.PostalCode ?? string.Empty,
                    CountryName = offlineShipment.OriginLocation?.Country?.Name ?? string.Empty
                },
                Parent = new LocationPrintDto
                {
                    Name = offlineShipment.OriginLocation?.Parent?.Name ?? string.Empty,
                    Address = new AddressPrintDto
                    {
                        Street = offlineShipment.OriginLocation?.Parent?.Address ?? string.Empty,
                        City = offlineShipment.OriginLocation?.Parent?.City ?? string.Empty,
                        PostalCode = offlineShipment.OriginLocation?.Parent?.PostalCode ?? string.Empty,
                        CountryName = offlineShipment.OriginLocation?.Parent?.Country?.Name ?? string.Empty
                    }
                }
            },
            DestinationLocation = new LocationPrintDto
            {
                Name = string.Empty,
                Address = new AddressPrintDto
                {
                    Street = string.Empty,
                    City = string.Empty,
                    PostalCode = string.Empty,
                    CountryName = string.Empty
                },
                Parent = new LocationPrintDto
                {
                    Name = string.Empty,
                    Address = new AddressPrintDto
                    {
                        Street = string.Empty,
                        City = string.Empty,
                        PostalCode = string.Empty,
                        CountryName = string.Empty
                    }
                }
            },
            Customer = new CustomerPrintDto
            {
                Code = offlineShipment.Customer?.Code ?? string.Empty,
                Name = offlineShipment.Customer?.Name ?? string.Empty,
                VatNumber = offlineShipment.Customer?.VatNumber ?? string.Empty
            },
            Supplier = new SupplierPrintDto
            {
                Code = string.Empty,
                Name = string.Empty,
                VatNumber = string.Empty
            },
            DeliveryAddress = new AddressPrintDto
            {
                Street = offlineShipment.DeliveryCustomerAddress?.Address ?? string.Empty,
                City = offlineShipment.DeliveryCustomerAddress?.City ?? string.Empty,
                PostalCode = offlineShipment.DeliveryCustomerAddress?.PostalCode ?? string.Empty,
                CountryName = offlineShipment.DeliveryCustomerAddress?.Country.Name ?? string.Empty
            },
            Driver = new DriverPrintDto
            {
                Name = string.Empty,
            },
            Vehicle = new VehiclePrintDto
            {
                Model = string.Empty,
                LicensePlate = string.Empty
            },
            Carrier = new CarrierPrintDto
            {
                Code = string.Empty,
                Name = offlineShipment.Carrier?.Name ?? string.Empty,
                VatNumber = string.Empty
            },
            DocumentLines = new List<DocumentLinePrintDto>(),
            HandlingUnits = new List<HandlingUnitPrintDto>()
        };

        // SSCCs únicos para evitar duplicação
        var handlingUnitsDict = new List<HandlingUnitPrintDto>();

        // Groups allocations into handling units the same way as the document mapping, in order of
        // first appearance.
        foreach (var dl in offlineShipment.OfflineShipmentLines)
        {
            // Normalizes each line's allocations in place; the line projection below also reads
            // these lists.
            dl.OfflineShipmentLineAllocations ??= new List<OfflineShipmentLineAllocation>();
            foreach (var documentLineAllocation in dl.OfflineShipmentLineAllocations)
            {
                // A null, empty or whitespace-only identifier means the allocation is not on a
                // unit, so it is skipped.
                if (!string.IsNullOrWhiteSpace(documentLineAllocation.HandlingUnitIdentifier))
                {
                    // Se o SSCC já existe na lista, reutiliza, senão cria
                    if (!handlingUnitsDict.Any(hu => hu.HandlingUnitIdentifier == documentLineAllocation.HandlingUnitIdentifier))
                    {
                        // Offline units have no series, so SeriesCode is empty, and OriginDocument
                        // again points back at the shipment's DTO.
                        handlingUnitsDict.Add(new HandlingUnitPrintDto
                        {
                            HandlingUnitIdentifier = documentLineAllocation.HandlingUnitIdentifier,
                            SeriesCode = "",
                            HandlingUnitProducts = [],
                            OriginDocument = documentDto
                        });
                    }

                    // This lookup always succeeds, because a missing unit was just added.
                    var su = handlingUnitsDict.First(hu => hu.HandlingUnitIdentifier == documentLineAllocation.HandlingUnitIdentifier);

                    decimal quantity = documentLineAllocation.MainUOMQuantity;
                    var uom = documentLineAllocation.MainUOM;

                    // Same conversion as the document mapping: divide by the operational unit's
                    // ToBaseFactor when the product has one. First throws if no matching
                    // ProductUom exists.
                    if (documentLineAllocation.Product.OperationalUOMId.HasValue)
                    {
                        var productUomn = documentLineAllocation.Product.ProductUoms.First(x => x.UOMId == documentLineAllocation.Product.OperationalUOMId);

                        uom = productUomn.UOM;
                        quantity /= productUomn.ToBaseFactor;
                    }

                    // Quantity and ContainedQuantity follow the same package arithmetic as for
                    // documents. Lot data is thinner: the single LotCode fills both Code and
                    // TradeLotCode, while lay date, producer code and production system stay
                    // empty.
                    su.HandlingUnitProducts.Add(new HandlingUnitProductPrintDto
                    {
                        Product = new ProductPrintDto
                        {
                            Reference = dl.Product?.Reference ?? string.Empty,
                            Name = dl.Product?.Name ?? string.Empty,
                            Barcode = string.Empty,
                            EggGradeCode = dl.Product?.EggGrade?.Code ?? string.Empty,
                            EggProductionSystemName = dl.Product?.EggProductionSystem?.Name ?? string.Empty
                        },
                        ProductPackaging = new ProductPackagingPrintDto
                        {
                            Name = documentLineAllocation.ProductPackaging?.Name ?? string.Empty,
                            Quantity = documentLineAllocation.ProductPackaging?.Quantity ?? 0,
                            Gtin = documentLineAllocation.ProductPackaging?.GTIN ?? string.Empty,
                            AltReference = documentLineAllocation.ProductPackaging?.AltReference ?? string.Empty
                        },
                        Quantity = quantity / (documentLineAllocation.ProductPackaging?.Quantity ?? 1),
                        ContainedQuantity = quantity,
                        Uom = new UomPrintDto
                        {
                            Name = uom?.Name ?? string.Empty,
                            Abbreviation = uom?.Abbreviation ?? string.Empty,
                            Factor = 1
                        },
                        Lot = new LotPrintDto
                        {
                            Code = documentLineAllocation.LotCode ?? string.Empty,
                            TradeLotCode = documentLineAllocation.LotCode ?? string.Empty,
                            LayDate = null,
                            EggProducerCode = string.Empty,
                            BestBeforeDate = documentLineAllocation.BestBeforeDate,
                            EggProductionSystemName = string.Empty
                        },
                    });

                }
            }
        }

        // Each line's units are built from distinct non-blank identifiers. So, unlike the document
        // mapping, a line with several allocations in one unit lists that unit once. Unit name,
        // abbreviation and factor are all read from the line's UOM entity.
        documentDto.DocumentLines = [.. offlineShipment.OfflineShipmentLines.Select(dl => new DocumentLinePrintDto
        {
            Description = dl.Description,
            Product = new ProductPrintDto
            {
                Reference = dl.Product?.Reference ?? string.Empty,
                Name = dl.Description,
                Barcode = string.Empty,
                EggGradeCode = dl.Product?.EggGrade?.Code ?? string.Empty,
                EggProductionSystemName = dl.Product?.EggProductionSystem?.Name ?? string.Empty
            },
            Uom = new UomPrintDto
            {
                Name = dl.UOM.Name,
                Abbreviation = dl.UOM.Abbreviation,
                Factor = dl.UOM.Factor
            },
            Quantity = dl.Quantity,
            HandlingUnits = [.. (dl.OfflineShipmentLineAllocations! ?? new List<OfflineShipmentLineAllocation>())
                    .Select(x => x.HandlingUnitIdentifier)
                    .Where(x => !string.IsNullOrWhiteSpace(x))
                    .Distinct()
                    .Select(x => new HandlingUnitPrintDto
                    {
                        HandlingUnitIdentifier = x,
                        SeriesCode = string.Empty,
                        HandlingUnitProducts = [],
                        OriginDocument = documentDto
                    })
            ],
        })];

        // The report's document-level units are the grouped ones with product entries.
        documentDto.HandlingUnits = handlingUnitsDict;

        return documentDto;
    }

    /// <summary>
    /// Prints a full document. Both the document and the report file are looked up first, so a bad
    /// id throws before anything is printed. printQR adds QR parts; without it, "QRCodes" is an
    /// empty dataset.
    /// </summary>
    public async Task PrintDocument(Guid documentId, string printer, string reportId, int numCopies, bool printQR = false)
    {
        // Lookups happen in this order, so a missing document is reported even when the report id
        // is also wrong.
        var documentToPrint = await FindDocument(documentId) ?? throw new Exception("Documento não encontrado");
        var reportFile = await _reportFileService.FindByIdAsync(reportId, true) ?? throw new Exception($"Relatório {reportId} não encontrado");

        // Resolved on each call from the service locator rather than injected.
        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();
        var company = await _companyService.GetAsync();

        // Starts empty so the "QRCodes" key is always present for the layout, even when no QR is
        // requested.
        QRCodePart[] qrParts = [];

        if (printQR)
        {
            var documentQRService = new DocumentQRService();
            // The QR payload covers the document together with its related documents. These are
            // loaded with DocumentUtil.QRCodeIncludes rather than the print includes.
            var documents = await _documentService.GetDocumentWithRelatedList(documentId, DocumentUtil.QRCodeIncludes);

            // The serialized payload is split into parts, and each part becomes one row of the
            // "QRCodes" dataset.
            qrParts = documentQRService.SerializeDocuments(documents).GetParts().ToArray();
        }

        // Converte para PrintDto e agrupa SSCC corretamente
        var documentDto = MakeDocumentPrintDto(documentToPrint);

        // The keys are the dataset names the report layout binds to. Company and document are
        // wrapped in one-element arrays because every dataset must be an IEnumerable.
        var data = new Dictionary<string, IEnumerable>
        {
            { "Company", new[] { company } },
            { "Document", new[] { documentDto } },
            { "QRCodes", qrParts }
        };

        await reportManager.Print(
            reportFile,
            printer,
            numCopies,
            data
        );
    }

    /// <summary>
    /// Prints one label per handling unit of a document. A null identifier list selects every unit.
    /// A non-null list keeps only matching units, so an empty list prints nothing.
    /// </summary>
    public async Task PrintPalletLabels(Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers = null)
    {
        var documentToPrint = await FindDocument(documentId) ?? throw new Exception("Documento não encontrado");
        var reportFile = await _reportFileService.FindByIdAsync(reportId, true) ?? throw new Exception($"Relatório {reportId} não encontrado");

        var documentDto = MakeDocumentPrintDto(documentToPrint);

        // Copies the units into a fresh list so the filter below leaves the DTO's own list
        // untouched.
        var dtos = new List<HandlingUnitPrintDto>();

        foreach (var dl in documentDto.HandlingUnits)
        {
            dtos.Add(dl);
        }

        // Se o utilizador passou uma lista de handling units, faz o filtro
        if (handlingUnitIdentifiers != null)
        {
            // Matching uses List.Contains with default string equality, which is exact and
            // case-sensitive.
            dtos = [.. dtos.Where(hu => handlingUnitIdentifiers.Contains(hu.HandlingUnitIdentifier))];
        }

        // Returns silently when no unit is left; the document and report lookups above have
        // already run and can still have thrown.
        if (dtos.Count == 0)
        {
            return;
        }

        // The report manager and company are resolved only once there is something to print.
        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();
        var company = await _companyService.GetAsync();

        // Each HandlingUnitPrintDto is one label row, and its OriginDocument gives the layout
        // access to the document header.
        var data = new Dictionary<string, IEnumerable>
        {
            { "Company", new[] { company } },
            { "PalletLabel", dtos }
        };

        await reportManager.Print(
            reportFile,
            printer,
            numCopies,
            data
        );
    }

    /// <summary>
    /// Prints a label from a DTO the caller has already built. Only the report file and company are
    /// loaded, and the label becomes a one-row "PackagingLabel" dataset.
    /// </summary>
    public async Task PrintPackagingLabel(PackagingLabelDto packagingLabel, string printer, string reportId, int numCopies)
    {
        var reportFile = await _reportFileService.FindByIdAsync(reportId, true) ?? throw new Exception($"Relatório {reportId} não encontrado");
        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();
        var company = await _companyService.GetAsync();

        var data = new Dictionary<string, IEnumerable>
        {
            { "Company", new[] { company } },
            { "PackagingLabel", new[] { packagingLabel } }
        };

        await reportManager.Print(
            reportFile,
            printer,
            numCopies,
            data
        );
    }

    /// <summary>
    /// Offline counterpart of PrintPalletLabels, with the same rules: a null list prints all units
    /// and an empty list prints none. Codes are matched against the identifier strings taken from
    /// the shipment's allocations.
    /// </summary>
    public async Task PrintOfflinePalletLabelsAsync(Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes = null)
    {
        // Loads the shipment with OfflineShipmentUtil.PrintIncludes; a missing shipment throws
        // before the report file is resolved.
        var documentToPrint = await _offlineShipmentService.FindByIdAsync(offlineShippingId, OfflineShipmentUtil.PrintIncludes) ?? throw new Exception("Documento não encontrado");
        var reportFile = await _reportFileService.FindByIdAsync(reportId, true) ?? throw new Exception($"Relatório {reportId} não encontrado");

        var documentDto = MakeDocumentPrintDto(documentToPrint);

        // Copies the shipment's grouped units so filtering replaces only this local list.
        var dtos = new List<HandlingUnitPrintDto>();

        foreach (var dl in documentDto.HandlingUnits)
        {
            dtos.Add(dl);
        }

        // Se o utilizador passou uma lista de ssccCodes, faz o filtro pelos handling units
        if (ssccCodes != null)
        {
            dtos = [.. dtos.Where(hu => ssccCodes.Contains(hu.HandlingUnitIdentifier))];
        }

        // Nothing is printed when the filter leaves no units; the shipment and report lookups have
        // already run by then.
        if (dtos.Count == 0)
        {
            return;
        }

        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();
        var company = await _companyService.GetAsync();

        // Uses the same "PalletLabel" dataset name as the document labels, so one layout can serve
        // both sources.
        var data = new Dictionary<string, IEnumerable>
        {
            { "Company", new[] { company } },
            { "PalletLabel", dtos }
        };

        await reportManager.Print(
            reportFile,
            printer,
            numCopies,
            data
        );
    }

    /// <summary>
    /// Offline counterpart of PrintDocument: the same lookup order and dataset keys, but with the
    /// offline-shipment mapping.
    /// </summary>
    public async Task PrintOfflineShipment(Guid offlineShipmentId, string printer, string reportId, int numCopies, bool printQR = false)
    {
        var documentToPrint = await _offlineShipmentService.FindByIdAsync(offlineShipmentId, OfflineShipmentUtil.PrintIncludes) ?? throw new Exception("Documento não encontrado");
        var reportFile = await _reportFileService.FindByIdAsync(reportId, true) ?? throw new Exception($"Relatório {reportId} não encontrado");

        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();
        var company = await _companyService.GetAsync();

        QRCodePart[] qrParts = [];

        if (printQR)
        {
            var documentQRService = new DocumentQRService();
            // The QR payload is requested from the document service using the offline shipment's
            // id and DocumentUtil.QRCodeIncludes.
            var documents = await _documentService.GetDocumentWithRelatedList(offlineShipmentId, DocumentUtil.QRCodeIncludes);

            qrParts = documentQRService.SerializeDocuments(documents).GetParts().ToArray();
        }

        // Converte para PrintDto e agrupa SSCC corretamente
        var documentDto = MakeDocumentPrintDto(documentToPrint);

        // Same dataset layout as PrintDocument, so a document report can render the mapped offline
        // shipment.
        var data = new Dictionary<string, IEnumerable>
        {
            { "Company", new[] { company } },
            { "Document", new[] { documentDto } },
            { "QRCodes", qrParts }
        };

        await reportManager.Print(
            reportFile,
            printer,
            numCopies,
            data
        );
    }
}
