using Bralebex.Core.Common;
using Bralebex.Core.Enums;
using Bralebex.Core.ValueObjects;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bralebex.Core.Entities;

/// <summary>
/// Header shared by every document type. Each link is nullable, so a document can carry any subset
/// of parties, places, production and transport data.
/// </summary>
public class Document : BaseDbEntity
{
    public Guid? DocumentTypeId { get; set; }
    public Guid? CreatedByEmployeeId { get; set; }
    public Guid? UpdatedByEmployeeId { get; set; }
    public Guid? SeriesId { get; set; }
    /// <summary>
    /// Number is not nullable and reads 0 until assigned.
    /// </summary>
    public int Number { get; set; }
    public Guid? DocumentStatusId { get; set; }
    /// <summary>
    /// Date is not nullable; an unset one reads as DateTime.MinValue rather than null.
    /// </summary>
    public DateTime Date { get; set; }
    public DateTime? PlannedProductionDate { get; set; }
    public Guid? RelatedDocumentId { get; set; }
    public Guid? OriginLocationId { get; set; }
    public Guid? CustomerId { get; set; }
    public Guid? DeliveryCustomerAddressId { get; set; } 
    public Guid? SupplierId { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? BOMId { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public Guid? EggGraderId { get; set; }
    public Guid? ProductionRunId { get; set; }
    public Guid? CarrierId { get; set; }
    public Guid? DriverId { get; set; }
    public Guid? VehicleId { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public DateTime? LayDate { get; set; }
    public DateTime? ProductionDate { get; set; }
    /// <summary>
    /// Dispatch, arrival, shipment and promised delivery dates are independent and each may be
    /// null.
    /// </summary>
    public DateTime? DispatchDate { get; set; }  
    public DateTime? EstimatedArrivalDate { get; set; }     
    public DateTime? ShipmentDate { get; set; }   
    public DateTime? PromisedDeliveryDate { get; set; }
    public Guid? ProductionLotId { get; set; }
    /// <summary>
    /// Total, planned and produced quantities are separate decimals and default to 0.
    /// </summary>
    public decimal TotalQuantity { get; set; }
    public decimal QuantityPlanned { get; set; }
    public decimal QuantityProduced { get; set; } 
    
    public DocumentType? DocumentType { get; set; }
    public Series? Series { get; set; }
    public DocumentStatus? DocumentStatus { get; set; }

    /// <summary>
    /// Self-reference to another document; the other document is unchanged when this one changes.
    /// </summary>
    public Document? RelatedDocument { get; set; }
    public Supplier? Supplier { get; set; }

    public Customer? Customer { get; set; }
   
    public CustomerAddress? DeliveryCustomerAddress { get; set; }

    public Location? OriginLocation { get; set; }

    public Location? DestinationLocation { get; set; }

    /// <summary>
    /// Finished product.
    /// </summary>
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
    /// Collections stay null unless set or loaded, so check for null before iterating.
    /// </summary>
    public List<DocumentLine>? DocumentLines { get; set; }
    public List<DocumentLineAllocation>? DocumentLineAllocations { get; set; }
    public List<PackagingMaterialAllocation>? PackagingMaterialAllocations { get; set; }
    public List<DocumentStatusChange>? DocumentStatusChanges { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }
    public List<DocumentProductionBatch>? DocumentProductionBatches { get; set; }
    public List<DocumentEggGradingResult>? DocumentEggGradingResults { get; set; }
   
    /// <summary>
    /// Flat text copies of related names, codes and addresses. They start as empty strings, never
    /// null, so display and printing code can read them without null checks.
    /// </summary>
    public string DocumentTypeCode { get; set; } = string.Empty;
    public string DocumentTypeDescription { get; set; } = string.Empty;
    public string CreatedByEmployeeName { get; set; } = string.Empty;
    public string UpdatedByEmployeeName { get; set; } = string.Empty;
    public string SeriesCode { get; set; } = string.Empty;
    public string Barcode { get; set; } = string.Empty;
    public string OriginLocationName { get; set; } = string.Empty;
    public string OriginLocationAddress { get; set; } = string.Empty;
    public string OriginLocationCity { get; set; } = string.Empty;
    public string OriginLocationPostalCode { get; set; } = string.Empty;
    public string OriginLocationCountryName { get; set; } = string.Empty;
    public string CustomerName { get; set; } = string.Empty;
    public string SupplierName { get; set; } = string.Empty;
    public string SupplierDocumentReference { get; set; } = string.Empty;
    public string CustomerDocumentReference { get; set; } = string.Empty;
    public string DestinationLocationName { get; set; } = string.Empty;
    public string DestinationLocationAddress { get; set; } = string.Empty;
    public string DestinationLocationCity { get; set; } = string.Empty;
    public string DestinationLocationPostalCode { get; set; } = string.Empty;
    public string DestinationLocationCountryName { get; set; } = string.Empty;
    public string CarrierName { get; set; } = string.Empty;
    public string CarrierGln { get; set; } = string.Empty;
    public string LicensePlate { get; set; } = string.Empty;
    public string DriverName { get; set; } = string.Empty;
    public string VehicleModel { get; set; } = string.Empty;
    public string VehicleLicensePlate { get; set; } = string.Empty;
}
