using Bralebex.Core.Licensing;
using Microsoft.AspNetCore.SignalR;

namespace Bralebex.Server.Licensing;

/// <summary>
/// The server's licence state. Licence files are signed by the licence issuer and can only be
/// accepted after their signature is verified; this server holds no verification key, so no
/// file is accepted and the state it reports is that no valid licence is installed.
/// </summary>
public sealed class BralebexLicenseService(ILogger<BralebexLicenseService> logger)
{
    public LicenseInformation CurrentLicenseInformation { get; } = new(
        OperatingMode: LicenseOperatingMode.ReadOnly,
        ValidationHealth: LicenseValidationHealth.OfflineExpired,
        LicenseType: BralebexLicenseType.Franchise,
        LicenseId: Guid.Empty,
        ExpiresAt: null,
        GraceEndsAt: null,
        CustomerName: null,
        CustomerNif: null,
        MachineName: Environment.MachineName,
        OfflineValidUntil: null);

    /// <summary>
    /// Refuses the file: without a verification key its signature cannot be checked, and an
    /// unverified file is never installed. The current state stays as it is.
    /// </summary>
    public Task<LicenseInformation> InstallLicenseFileAsync(string certificate)
    {
        logger.LogWarning("Licence file refused: its signature cannot be verified on this server.");
        throw new HubException("O ficheiro de licença não pôde ser verificado; a licença não foi alterada.");
    }
}
