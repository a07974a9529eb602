namespace Bralebex.Core.Enums;

/// <summary>
/// Internal is 0, so an unset producer type reads as Internal.
/// </summary>
public enum EggProducerTypeCode {
	Internal,
	External
}
