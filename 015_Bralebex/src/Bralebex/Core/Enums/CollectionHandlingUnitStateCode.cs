/*
 * Three handling-unit states in order; an unset value reads as AwaitingTransport.
 */
namespace Bralebex.Core.Enums;

public enum CollectionHandlingUnitStateCode {
	AwaitingTransport,
	InTransport,
	Received
}
