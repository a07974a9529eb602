using System.ComponentModel.DataAnnotations.Schema;
using Bralebex.Core.Enums;

namespace Bralebex.Core.Entities;

/// <summary>
/// A shipment registered on a terminal without the server (offline), with its lines.
/// </summary>
public class OfflineShipment : BaseDbEntity
{
    public int Number { get; set; }
    public string Barcode { get; set; } = string.Empty;
    public OfflineShipmentStatusCode OfflineShipmentStatusCode { get; set; }
    public DateTime Date { get; set; }
    public Guid? OriginLocationId { get; set; }
    public Guid? CustomerId { get; set; }
    public Guid? DeliveryCustomerAddressId { get; set; }
    public string? CustomerDocumentReference { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public Guid? CarrierId { get; set; }
    public string? LicensePlate { get; set; }
    public DateTime? ShipmentDate { get; set; }

    public Customer? Customer { get; set; }
    public CustomerAddress? DeliveryCustomerAddress { get; set; }
    public Location? OriginLocation { get; set; }
    public Carrier? Carrier { get; set; }
    public List<OfflineShipmentLine>? OfflineShipmentLines { get; set; }

    /// <summary>
    /// Built from OfflineShipmentStatusCode on each read; only the code is stored.
    /// </summary>
    [NotMapped]
    public OfflineShipmentStatus OfflineShipmentStatus => OfflineShipmentStatus.FromCode(OfflineShipmentStatusCode);
}
