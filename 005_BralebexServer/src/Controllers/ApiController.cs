/*
 * Sends the newest full update package for one application type as a file download. The type names
 * a subfolder of the configured updates directory, and the resolved path is checked to stay inside
 * that directory. A Velopack file source then reads that folder's release feed for the running OS,
 * and the full asset with the highest version is chosen.
 */
using Bralebex.Core.Interfaces;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Velopack;
using Velopack.Logging;
using Velopack.Sources;

namespace Bralebex.Server.Controllers;

[ApiController]
[Route("api/update")]
public class ApiController(IAppHelperService appHelperService) : Controller
{
    private IAppHelperService _appHelperService = appHelperService;

    [HttpGet("{applicationType}/{version?}")]
    public async Task<IActionResult> DownloadUpdate(string applicationType, string? version)
    {
        string updatesDirectory = _appHelperService.UpdatesDirectory;
        string baseDirectory = Path.GetFullPath(string.IsNullOrEmpty(updatesDirectory) ? "." : updatesDirectory);
        string appUpdateDirectory = Path.GetFullPath(Path.Join(baseDirectory, applicationType));
        // Appending the separator makes the prefix test exact. With base /srv/upd, "../upd2"
        // resolves to /srv/upd2, which shares the text but fails. An empty type resolves to the
        // base itself and also fails, so both give 404.
        string basePrefix = Path.TrimEndingDirectorySeparator(baseDirectory) + Path.DirectorySeparatorChar;
        if (!appUpdateDirectory.StartsWith(basePrefix, StringComparison.Ordinal))
        {
            return NotFound($"Update file for {applicationType} was not found.");
        }
        var source = new SimpleFileSource(new DirectoryInfo(appUpdateDirectory));
        VelopackAssetFeed feed = await source.GetReleaseFeed(NullVelopackLogger.Instance, null, VelopackRuntimeInfo.GetOsShortName(VelopackRuntimeInfo.SystemOs));
        // With no full asset in the feed this throws instead of returning 404.
        VelopackAsset latestFullPackage = feed.Assets
                .Where(asset => asset.Type == VelopackAssetType.Full)
                .MaxBy(asset => asset.Version)
            ?? throw new InvalidOperationException("No valid updates found.");
        string filePath = Path.Join(appUpdateDirectory, latestFullPackage.FileName);
        if (!System.IO.File.Exists(filePath))
        {
            return NotFound($"Update file for {applicationType} was not found.");
        }
        return PhysicalFile(filePath, "application/octet-stream", Path.GetFileName(filePath));
    }
}
