/*
 * Offline shipment statuses; Canceled, not Open, is the zero default.
 */
namespace Bralebex.Core.Enums;

public enum OfflineShipmentStatusCode {
	Canceled,
	Finished,
	Open
}
