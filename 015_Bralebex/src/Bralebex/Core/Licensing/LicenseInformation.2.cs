namespace Bralebex.Core.Licensing;

/// <summary>
/// Represents detailed information about a license.
/// </summary>
public sealed record LicenseInformation(
    LicenseOperatingMode OperatingMode,
    LicenseValidationHealth ValidationHealth,
    BralebexLicenseType LicenseType,
    Guid LicenseId,
    DateTimeOffset? ExpiresAt,
    DateTimeOffset? GraceEndsAt,
    string? CustomerName,
    string? CustomerNif,
    string MachineName,
    DateTimeOffset? OfflineValidUntil);
