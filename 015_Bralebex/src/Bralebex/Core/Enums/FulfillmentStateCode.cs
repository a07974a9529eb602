/*
 * Fulfillment progress from NotShipped (zero, the default) through Partial to Complete.
 */
namespace Bralebex.Core.Enums;

public enum FulfillmentStateCode {
	NotShipped,
	Partial,
	Complete
}
