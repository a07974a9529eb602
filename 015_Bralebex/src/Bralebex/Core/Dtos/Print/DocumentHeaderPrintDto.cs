/*
 * Data holder for a printed document header. Every string starts empty, and every nested party,
 * location and transport object is created up front, so a template can read any field without
 * checking for null.
 */
namespace Bralebex.Core.Dtos.Print;

/// <summary>
/// The header of a document as printed: identification, dates, parties, locations and transport.
/// </summary>
public class DocumentHeaderPrintDto
{
    public string DocumentTypeCode { get; set; } = string.Empty;
    public string SeriesCode { get; set; } = string.Empty;
    public int Number { get; set; }
    public string DocumentStatusCode { get; set; } = string.Empty;
    public DateTime Date { get; set; }
    /// <summary>
    /// Unlike Date, the dispatch date is nullable and stays null when none is set.
    /// </summary>
    public DateTime? DispatchDate { get; set; }
    public string Barcode { get; set; } = string.Empty;
    public string SupplierDocumentReference { get; set; } = string.Empty;
    public string CustomerDocumentReference { get; set; } = string.Empty;
    public LocationPrintDto OriginLocation { get; set; } = new();
    public LocationPrintDto DestinationLocation { get; set; } = new();
    public CustomerPrintDto Customer { get; set; } = new();
    public SupplierPrintDto Supplier { get; set; } = new();
    public AddressPrintDto DeliveryAddress { get; set; } = new();
    public DriverPrintDto Driver { get; set; } = new();
    public VehiclePrintDto Vehicle { get; set; } = new();
    public CarrierPrintDto Carrier { get; set; } = new();
}
