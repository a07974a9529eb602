namespace Bralebex.Core.Licensing;

/// <summary>
/// Represents the current licensing status of the Bralebex application.
/// Provides information about read/write permissions and operating mode.
/// </summary>
public sealed record ApplicationEntitlement(
    LicenseOperatingMode OperatingMode,
    LicenseValidationHealth ValidationHealth,
    bool CanRead,
    bool CanWrite,
    DateTimeOffset? WriteAccessUntil);
