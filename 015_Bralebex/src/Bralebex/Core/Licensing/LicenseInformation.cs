/*
 * Immutable record holding a license's mode, health, type, identity, dates and customer details.
 */
namespace Bralebex.Core.Licensing;

public sealed record LicenseInformation(
	LicenseOperatingMode OperatingMode,
	LicenseValidationHealth ValidationHealth,
	BralebexLicenseType LicenseType,
	Guid LicenseId,
	DateTimeOffset? ExpiresAt,
	DateTimeOffset? GraceEndsAt,
	string? CustomerName = "",
	string? CustomerNif = "",
	string MachineName = "",
	DateTimeOffset? OfflineValidUntil = null)
{
	/// <summary>
	/// GraceEndsAt wins over ExpiresAt whenever it is set; null only when both are null.
	/// </summary>
	public DateTimeOffset? EffectiveExpiry => GraceEndsAt ?? ExpiresAt;
}
