/*
 * Scopes a sequence to Lot, Sscc or Lpn; Lot is zero.
 */
namespace Bralebex.Core.Enums;

public enum SequenceScopeTypeCode {
	Lot,
	Sscc,
	Lpn
}
