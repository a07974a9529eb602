using System.Text.Json;
using System.Text.Json.Serialization;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Velopack;
using Velopack.Logging;
using Velopack.NuGet;
using Velopack.Sources;

namespace Bralebex.Server.Services;

/// <summary>
/// The update packages this server has downloaded, one Velopack feed per application type in
/// <c>UpdatesDirectory/{ApplicationType}</c>: the release index that Velopack reads there
/// (<c>releases.{channel}.json</c>) and the latest full package it names.
/// </summary>
public class VelopackService(IAppHelperService appHelperService)
{
    private static readonly JsonSerializerOptions IndexJsonOptions = new()
    {
        WriteIndented = true,
        Converters = { new JsonStringEnumConverter(), new SemanticVersionJsonConverter() },
    };

    private static string Channel => VelopackRuntimeInfo.GetOsShortName(VelopackRuntimeInfo.SystemOs);

    private string GetAppUpdateDirectory(ApplicationType applicationType)
    {
        return Path.Join(appHelperService.UpdatesDirectory, applicationType.ToString());
    }

    public async Task<VelopackAsset?> GetLatestUpdatePackage(ApplicationType applicationType)
    {
        var directory = new DirectoryInfo(GetAppUpdateDirectory(applicationType));
        if (!File.Exists(Path.Join(directory.FullName, UpdateDownloaderService.GetVeloReleaseIndexName(null))))
            return null;

        var feed = await new SimpleFileSource(directory).GetReleaseFeed(NullVelopackLogger.Instance, null, Channel);
        return feed.Assets
            .Where(asset => asset.Type == VelopackAssetType.Full && File.Exists(Path.Join(directory.FullName, asset.FileName)))
            .MaxBy(asset => asset.Version);
    }

    /// <summary>
    /// Writes the release index of the packages now in the application's update folder, so the
    /// folder is a feed Velopack can read (<see cref="GetLatestUpdatePackage"/> and the
    /// <c>api/update</c> download).
    /// </summary>
    public async Task WriteReleaseIndexAsync(ApplicationType applicationType, CancellationToken cancellationToken)
    {
        var directory = GetAppUpdateDirectory(applicationType);
        if (!Directory.Exists(directory))
            return;

        List<VelopackAsset> assets = [];
        foreach (var packageFile in Directory.EnumerateFiles(directory, "*.nupkg"))
        {
            cancellationToken.ThrowIfCancellationRequested();
            assets.Add(await VelopackAsset.FromZipPackageGenerateChecksumAsync(new ZipPackage(packageFile, false)));
        }

        var feed = new VelopackAssetFeed { Assets = assets.ToArray() };
        var indexFile = Path.Join(directory, UpdateDownloaderService.GetVeloReleaseIndexName(null));
        await File.WriteAllTextAsync(indexFile, JsonSerializer.Serialize(feed, IndexJsonOptions), cancellationToken);
    }

    /// <summary>Velopack's index holds versions as strings ("1.2.3").</summary>
    private sealed class SemanticVersionJsonConverter : JsonConverter<SemanticVersion>
    {
        public override SemanticVersion Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => SemanticVersion.Parse(reader.GetString()!);

        public override void Write(Utf8JsonWriter writer, SemanticVersion value, JsonSerializerOptions options)
            => writer.WriteStringValue(value.ToFullString());
    }
}
