/*
 * Checks and downloads application updates per ApplicationType from a release source that is
 * either an HTTP(S) address or a folder. Packages are kept in a per-application subfolder of the
 * updates directory. GetLatestUpdateAsync compares the newest full remote asset with the newest
 * local .nupkg, and both CheckForUpdatesAsync and DownloadUpdatesAsync build on it. A download is
 * written to a .partial file, checked by size and SHA256, and only then renamed.
 * CleanOldUpdatesAsync prunes local packages that are older than the running version, keeping the
 * newest three of those.
 */
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.Server.Configuration;
using Microsoft.Extensions.Logging;
using System.Security.Cryptography;
using Velopack;
using Velopack.NuGet;
using Velopack.Sources;

namespace Bralebex.Server.Services;

public class UpdateDownloaderService
{
    private readonly string _releaseSource;
    private readonly IAppHelperService _appHelperService;
    private readonly ILogger<UpdateDownloaderService> _logger;
    /// <summary>
    /// One source per application, created on first use by GetRemoteSource and reused afterwards.
    /// </summary>
    private readonly Dictionary<ApplicationType, IUpdateSource> _remoteSources = [];

    public UpdateDownloaderService(IAppHelperService appHelperService, AppSettings appSettings, ILogger<UpdateDownloaderService> logger)
    {
        _releaseSource = appSettings.Updates.ReleaseSource;
        _appHelperService = appHelperService;
        _logger = logger;
    }

    /// <summary>
    /// Creates the folder if it is absent, so later enumeration and downloads always find it.
    /// </summary>
    private string GetAppUpdateDirectory(ApplicationType applicationType)
    {
        var directory = Path.Join(_appHelperService.UpdatesDirectory, applicationType.ToString());
        if (!Directory.Exists(directory))
        {
            Directory.CreateDirectory(directory);
        }

        return directory;
    }

    private IUpdateSource GetRemoteSource(ApplicationType app)
    {
        if (_remoteSources.TryGetValue(app, out var source))
            return source;

        // The release source is a web address or a folder (UpdateSettings.ReleaseSource).
        _remoteSources[app] = Uri.TryCreate(_releaseSource, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
            ? new SimpleWebSource($"{_releaseSource.TrimEnd('/')}/{app}")
            : new SimpleFileSource(new DirectoryInfo(Path.Join(_releaseSource, app.ToString())));

        return _remoteSources[app];
    }

    private async Task<VelopackAsset?> GetRemoteUpdateInfo(ApplicationType app, CancellationToken cancellationToken)
    {
        var source = GetRemoteSource(app);
        var releaseFeed = await source.GetReleaseFeed(Velopack.Logging.NullVelopackLogger.Instance, null, VelopackRuntimeInfo.GetOsShortName(VelopackRuntimeInfo.SystemOs), null, null);
        // Only full packages count, and the highest version among them is chosen; the result is
        // null when the feed has none.
        return releaseFeed.Assets.Where(r => r.Type == VelopackAssetType.Full).MaxBy(x => x.Version);
    }

    private VelopackAsset? GetLocalUpdateInfo(ApplicationType app)
    {
        var directory = new DirectoryInfo(GetAppUpdateDirectory(app));
        var packageFiles = Directory.EnumerateFiles(directory.FullName, "*.nupkg");
        // Opening a package reads its version; any exception raised here propagates, whereas
        // CleanOldUpdatesAsync catches it and skips the file.
        var list = packageFiles.Select(pkg => new ZipPackage(pkg, false)).ToList();

        var package = list.OrderByDescending(x => x.Version).FirstOrDefault();
        if (package is null)
            return null;

        // The asset is built without a checksum, and only its version is used by the comparison.
        return VelopackAsset.FromZipPackageNoChecksum(package);
    }

    public static string GetVeloReleaseIndexName(string? channel)
    {
        // A null channel falls back to the OS short name; channel "stable" gives
        // releases.stable.json.
        return $"releases.{channel ?? VelopackRuntimeInfo.GetOsShortName(VelopackRuntimeInfo.SystemOs)}.json";
    }

    private async Task<VelopackAsset?> GetLatestUpdateAsync(ApplicationType app, CancellationToken cancellationToken)
    {
        var remote = await GetRemoteUpdateInfo(app, cancellationToken);
        var local = GetLocalUpdateInfo(app);

        // Returns the remote asset only when nothing is local or the remote is strictly newer;
        // equal versions yield null.
        if (remote is null)
            return null;

        if (local is null)
            return remote;

        if (remote.Version > local.Version)
            return remote;

        return null;
    }

    public async Task<bool> CheckForUpdatesAsync(ApplicationType app, CancellationToken cancellationToken)
    {
        return (await GetLatestUpdateAsync(app, cancellationToken)) != null;
    }

    public async Task DownloadUpdatesAsync(ApplicationType applicationType, CancellationToken cancellationToken)
    {
        var latestUpdate = await GetLatestUpdateAsync(applicationType, cancellationToken);
        if (latestUpdate is null)
            return;

        var appUpdateFolder = GetAppUpdateDirectory(applicationType);
        var completeFile = Path.Combine(appUpdateFolder, Path.GetFileName(latestUpdate.FileName));
        var incompleteFile = completeFile + ".partial";

        // Removes any leftover partial file so the new download starts from an empty file.
        File.Delete(incompleteFile);

        var source = GetRemoteSource(applicationType);

        await source.DownloadReleaseEntry(Velopack.Logging.NullVelopackLogger.Instance, latestUpdate, incompleteFile, _ => { }, cancellationToken);

        _logger.LogInformation("Verifying package checksum...");
        // Throws on a size or hash mismatch, leaving the .partial file in place and never renaming
        // it.
        VerifyPackageChecksum(latestUpdate, incompleteFile);

        // Overwrites an existing package with the same name.
        File.Move(incompleteFile, completeFile, true);
    }

    public Task CleanOldUpdatesAsync(ApplicationType applicationType, CancellationToken cancellationToken)
    {
        var updateDir = GetAppUpdateDirectory(applicationType);
        
        List<(string FilePath, SemanticVersion Version)> updatePackages = [];

        foreach (var pkgPath in Directory.EnumerateFiles(updateDir, "*.nupkg"))
        {
            cancellationToken.ThrowIfCancellationRequested();
            
            try
            {
                var package = new ZipPackage(pkgPath, false);
                updatePackages.Add((pkgPath, package.Version));
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Skipping invalid package file: {FilePath}", pkgPath);
            }
        }

        var currentVersion = _appHelperService.RuntimeVersion;

        // For example, running 2.0 with packages 1.0, 1.1, 1.2, 1.3, 2.0 and 2.1 keeps 2.0 and 2.1
        // plus the three newest older versions 1.1, 1.2 and 1.3, so only 1.0 is deleted.
        var versionsToKeep = updatePackages.Select(x => x.Version)
            // Keep logic: All updates (versions) >= current version + last 3 versions
            .Where(x => x >= currentVersion)
            .Concat(updatePackages.Select(x => x.Version)
                .Distinct()
                .Where(x => x < currentVersion)
                .OrderByDescending(x => x)
                .Take(3))
            .ToHashSet();

        // Selection is by version, so every file carrying a kept version survives.
        var filesToDelete = updatePackages.Where(x => !versionsToKeep.Contains(x.Version)).Select(x => x.FilePath).ToList();

        foreach (var file in filesToDelete)
        {
            cancellationToken.ThrowIfCancellationRequested();
            
            // A failed delete is logged and the loop moves on to the next file.
            try
            {
                File.Delete(file);
                _logger.LogInformation("Deleted old update package: {FilePath}", file);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Failed to delete old update package: {FilePath}", file);
            }
        }

        // All the work above is synchronous; the completed task only satisfies the Task-returning
        // signature.
        return Task.CompletedTask;
    }

    protected void VerifyPackageChecksum(VelopackAsset release, string filePath)
    {
        var f = new FileInfo(filePath);

        if (!f.Exists) throw new FileNotFoundException("File doesn't exist", f.FullName);

        // Size is checked first, so a mismatched file fails before it is hashed.
        if (f.Length != release.Size)
            throw new IOException($"Size doesn't match ({f.Length} != {release.Size}). File: {f.FullName}");

        var fileSHA256 = CalculateFileSHA256(f.FullName);

        // Convert.ToHexString yields uppercase hex, hence the case-insensitive comparison with the
        // asset's SHA256 string.
        if (!fileSHA256.Equals(release.SHA256, StringComparison.OrdinalIgnoreCase))
            throw new IOException(
                $"SHA256 doesn't match ({release.SHA256} != {fileSHA256}). File: {f.FullName}");
    }

    private static string CalculateFileSHA256(string filePath)
    {
        using var stream = File.OpenRead(filePath);
        return Convert.ToHexString(SHA256.HashData(stream));
    }
}
