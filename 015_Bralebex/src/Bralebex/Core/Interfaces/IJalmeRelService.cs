/*
 * A single async call that takes a packaging print settings update request and returns the
 * matching result type.
 */
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface IJalmeRelService
{
	Task<JalmeRelPackagingPrintSettingsUpdateResult> UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request);
}
