/*
 * Central document entity. Each related record is kept as a nullable id, often with copied text
 * such as codes, names and addresses, plus a matching navigation property further down. Production
 * links, several dates and quantities sit beside these, and child collections hold lines,
 * allocations, status changes, production batches and egg grading results. Nothing in the class
 * keeps an id, its text copies and its navigation in agreement; whoever fills the document has to
 * set them together.
 */
using PolyType;
using Bralebex.Core.Enums;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Entities
{
    [GenerateShape]
    public partial class Document : BaseDbEntity
    {
        /// <summary>
        /// Type is held three ways: id, code and description. The text does not follow the
        /// DocumentType navigation on its own.
        /// </summary>
        public Guid? DocumentTypeId { get; set; }
        public string? DocumentTypeCode { get; set; }
        public string? DocumentTypeDescription { get; set; }

        public Guid? CreatedByEmployeeId { get; set; }
        public string? CreatedByEmployeeName { get; set; }

        public Guid? UpdatedByEmployeeId { get; set; }
        public string? UpdatedByEmployeeName { get; set; }

        public Guid? SeriesId { get; set; }
        public string? SeriesCode { get; set; }
        /// <summary>
        /// Non-nullable, so a document whose number is never set carries 0, not null.
        /// </summary>
        public int Number { get; set; }

        public Guid? DocumentStatusId { get; set; }
        public string? Barcode { get; set; }
        /// <summary>
        /// Non-nullable, unlike the other dates. If it is never assigned it stays
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Date { get; set; }
        public DateTime? PlannedProductionDate { get; set; }

        /// <summary>
        /// Points at another Document; the RelatedDocument navigation makes this a self-reference.
        /// </summary>
        public Guid? RelatedDocumentId { get; set; }

        /// <summary>
        /// Origin text fields are nullable with no initializer, so they start null. The destination
        /// text fields below start as string.Empty, so code reading both sides has to allow for the
        /// two defaults.
        /// </summary>
        public Guid? OriginLocationId { get; set; }
        public string? OriginLocationName { get; set; }
        public string? OriginLocationAddress { get; set; }
        public string? OriginLocationCity { get; set; }
        public string? OriginLocationPostalCode { get; set; }
        public string? OriginLocationCountryName { get; set; }

        public Guid? CustomerId { get; set; }
        public string? CustomerName { get; set; }
        /// <summary>
        /// Links to one CustomerAddress and matches DeliveryCustomerAddress below.
        /// </summary>
        public Guid? DeliveryCustomerAddressId { get; set; }

        public Guid? SupplierId { get; set; }
        /// <summary>
        /// Non-nullable strings starting at string.Empty, so reading them gives "" rather than null
        /// until something is assigned.
        /// </summary>
        public string SupplierName { get; set; } = string.Empty;
        public string SupplierDocumentReference { get; set; } = string.Empty;
        public string CustomerDocumentReference { get; set; } = string.Empty;
        public Guid? DestinationLocationId { get; set; }
        public string DestinationLocationName { get; set; } = string.Empty;
        public string DestinationLocationAddress { get; set; } = string.Empty;
        public string DestinationLocationCity { get; set; } = string.Empty;
        public string DestinationLocationPostalCode { get; set; } = string.Empty;
        public string DestinationLocationCountryName { get; set; } = string.Empty;
        public Guid? ProductId { get; set; }
        public Guid? BOMId { get; set; }
        public Guid? ProductPackagingId { get; set; }
        public Guid? EggGraderId { get; set; }
        public Guid? ProductionRunId { get; set; }
        public Guid? CarrierId { get; set; }
        public string CarrierName { get; set; } = string.Empty;
        public string CarrierGln { get; set; } = string.Empty;
        /// <summary>
        /// Separate from VehicleLicensePlate; nothing here copies one into the other.
        /// </summary>
        public string LicensePlate { get; set; } = string.Empty;
        public Guid? DriverId { get; set; }
        public string DriverName { get; set; } = string.Empty;
        public Guid? VehicleId { get; set; }
        public string VehicleModel { get; set; } = string.Empty;
        public string VehicleLicensePlate { get; set; } = string.Empty;
        /// <summary>
        /// Single batch link. DocumentProductionBatches further down holds a list of batch links
        /// beside it.
        /// </summary>
        public Guid? ProductionBatchId { get; set; }
        public DateTime? LayDate { get; set; }
        public DateTime? ProductionDate { get; set; }

        public DateTime? DispatchDate { get; set; }
        public DateTime? EstimatedArrivalDate { get; set; }
        public DateTime? ShipmentDate { get; set; }
        public DateTime? PromisedDeliveryDate { get; set; }
        /// <summary>
        /// Matches the ProductionLot navigation, whose type is Lot.
        /// </summary>
        public Guid? ProductionLotId { get; set; }

        /// <summary>
        /// Decimals default to 0 when unset, so a new document reads as zero quantity planned and
        /// produced.
        /// </summary>
        public decimal TotalQuantity { get; set; }
        public decimal QuantityPlanned { get; set; }
        public decimal QuantityProduced { get; set; }
        public DocumentType? DocumentType { get; set; }
        public Series? Series { get; set; }
        public DocumentStatus? DocumentStatus { get; set; }

        public Document? RelatedDocument { get; set; }
        public Supplier? Supplier { get; set; }
        public Customer? Customer { get; set; }
        public CustomerAddress? DeliveryCustomerAddress { get; set; }
        public Location? OriginLocation { get; set; }
        public Location? DestinationLocation { get; set; }

        public Product? Product { get; set; }  // Finished Product
        public BOM? BOM { get; set; }         // To trace the Finished Product's BOM
        public ProductPackaging? ProductPackaging { get; set; } // Associated Product Packaging
        public EggGrader? EggGrader { get; set; }          // The EggGrader where the eggs are gonna be classified or where they were classified
        public ProductionRun? ProductionRun { get; set; }      // To trace when eggs were graded and the finished products packaging were produced
        public Carrier? Carrier { get; set; }
        public Driver? Driver { get; set; }
        public Vehicle? Vehicle { get; set; }
        public Lot? ProductionLot { get; set; }

        /// <summary>
        /// No initializer, so these lists stay null until they are assigned or loaded, unlike
        /// Customer.CustomerAddresses, which starts empty.
        /// </summary>
        public List<DocumentLine>? DocumentLines { get; set; }
        public List<DocumentLineAllocation>? DocumentLineAllocations { get; set; }
        public List<PackagingMaterialAllocation>? PackagingMaterialAllocations { get; set; }
        public List<DocumentStatusChange>? DocumentStatusChanges { get; set; }
        public ProductionBatch? ProductionBatch { get; set; }
        public List<DocumentProductionBatch>? DocumentProductionBatches { get; set; }
        public List<DocumentEggGradingResult>? DocumentEggGradingResults { get; set; }
    }
}
