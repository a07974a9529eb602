using System.IO;
using Bralebex.Client.Services;
using Velopack;

namespace Bralebex.Backoffice.Services;

/// <summary>
/// Updates the installed back office from the package the server offers for it: the package is
/// downloaded next to the others in the packages folder, and Velopack applies the newest release
/// found there and restarts the app.
/// </summary>
public class VelopackService(ApiReleaseService releaseService)
{
    /// <summary>
    /// Returns false when the app is not a Velopack install or no newer release was found;
    /// otherwise the app restarts on the new version and this does not return.
    /// </summary>
    public async Task<bool> UpdateFromServerAsync(IProgress<int>? progress = null, CancellationToken cancellationToken = default)
    {
        var packagePath = await releaseService.DownloadApplicationUpdate(progress, cancellationToken);
        if (packagePath is null)
            return false;

        var updateManager = new UpdateManager(Path.GetDirectoryName(packagePath)!);
        if (!updateManager.IsInstalled)
            return false;

        var update = await updateManager.CheckForUpdatesAsync();
        if (update is null)
            return false;

        await updateManager.DownloadUpdatesAsync(update, cancelToken: cancellationToken);
        updateManager.ApplyUpdatesAndRestart(update.TargetFullRelease);
        return true;
    }
}
