using Bralebex.Core.Licensing;
using PolyType;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
    /// <summary>
    /// Gets the license information for the application.
    /// </summary>
    /// <returns>
    /// The license information for the application.
    /// </returns>
    ValueTask<LicenseInformation> Licensing_GetLicenseInformationAsync();

    /// <summary>
    /// Installs a license file.
    /// </summary>
    /// <param name="file">The license file to install.</param>
    /// <returns>
    /// The license information for the application.
    /// </returns>
    ValueTask<LicenseInformation> Licensing_InstallLicenseFileAsync(string file);
}
