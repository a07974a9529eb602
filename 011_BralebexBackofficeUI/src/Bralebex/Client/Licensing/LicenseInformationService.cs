/*
 * Fetches and installs the server's licence information by forwarding each request to the API
 * client's hub, after checking arguments and cancellation. Each call looks up the hub again, so a
 * missing hub raises InvalidOperationException when a request is made, not when the service is
 * built.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Bralebex.Client.Interfaces;
using Bralebex.Core.Licensing;

namespace Bralebex.Client.Licensing;

/// <summary>
/// Adapts the hub-bound generated API client to a small, explicit licensing surface.
/// </summary>
public sealed class LicenseInformationService
{
    private readonly IApiClient _apiClient;

    public LicenseInformationService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<LicenseInformation> GetAsync(CancellationToken cancellationToken = default)
    {
        // Cancellation is checked only once, before the request. The token is not passed to the
        // hub call, so cancelling after this point does not stop a request already in flight.
        cancellationToken.ThrowIfCancellationRequested();
        return await GetHub().Licensing_GetLicenseInformationAsync().ConfigureAwait(false);
    }

    public async Task<LicenseInformation> InstallAsync(
        string certificate,
        CancellationToken cancellationToken = default)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(certificate);
        cancellationToken.ThrowIfCancellationRequested();
        return await GetHub().Licensing_InstallLicenseFileAsync(certificate).ConfigureAwait(false);
    }

    /// <summary>
    /// Reads Hub on every call instead of caching it in the constructor, so whatever the client
    /// currently holds is used.
    /// </summary>
    private Core.Interfaces.IApiHub GetHub()
    {
        return _apiClient.Hub
            ?? throw new InvalidOperationException("A ligação ao servidor Bralebex não está disponível.");
    }
}
