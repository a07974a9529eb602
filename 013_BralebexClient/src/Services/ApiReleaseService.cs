/*
 * Handles release and update work against the server. Instance and version queries and
 * server-update calls go through the hub, and returned version strings are parsed into Velopack
 * SemanticVersion values. The client package is downloaded over plain HTTP from the API's update
 * endpoint for this application type. DownloadApplicationUpdate streams the body into a randomly
 * named temp file and reports percent progress. It then moves the file into a packages folder
 * under the permanent directory, named from the server's Content-Disposition header. The
 * connection and directory details come from base class fields.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Dtos;
using Bralebex.Core.Interfaces;
using Microsoft.Extensions.Logging;
using System.Net.Http.Headers;
using Velopack;

namespace Bralebex.Client.Services;

public class ApiReleaseService : ApiBaseService
{
    private readonly ILogger _logger;

    public ApiReleaseService(IAppHelperService appHelperService, IApiClient apiClient, ILogger<ApiReleaseService> logger)
        : base(appHelperService, apiClient)
    {
        _logger = logger;
    }


    public async Task<Guid> GetInstanceIdAsync()
    {
        return await _apiClient.Hub.Release_GetInstanceIdAsync();
    }

    public async Task<SemanticVersion> GetServerVersionAsync()
    {
        var version = await _apiClient.Hub.Release_GetServerVersionAsync();

        // A version string that does not parse raises a generic Exception instead of producing a
        // default version.
        if (!SemanticVersion.TryParse(version.Version, out var semanticVersion))
            throw new Exception("Não foi possivel deserializar a versao");

        return semanticVersion;
    }

    /// <returns> se houver uma atualizacao retorna a versao, senao retorna null </returns>
    /// <exception cref="Exception"></exception>
    public async Task<SemanticVersion?> CheckForServerUpdatesAsync()
    {
        var response = await _apiClient.Hub.Release_CheckForServerUpdatesAsync();

        // A null response means no update is offered, so null is returned; a non-null response
        // with an unparsable version throws instead.
        if (response is null)
            return null;

        if (!SemanticVersion.TryParse(response.Version, out var semanticVersion))
            throw new Exception("Não foi possivel deserializar a versao");

        return semanticVersion;
    }

    public async Task<bool> ApplyServerUpdateAsync(SemanticVersion semanticVersion)
    {
        // The version is sent in its full string form, including any prerelease and metadata
        // parts.
        var dto = new SemanticVersionDto { Version = semanticVersion.ToFullString() };
        return await _apiClient.Hub.Release_ApplyServerUpdateAsync(dto);
    }

    public async Task<string?> DownloadApplicationUpdate(IProgress<int>? progress = null, CancellationToken cancellationToken = default)
    {
        // Checked before any directory or file work, so a call cancelled up front touches nothing
        // on disk.
        cancellationToken.ThrowIfCancellationRequested();

        var packagesDirectory = Path.Join(_appHelperService.PermanentDirectory, "packages");

        if (!Directory.Exists(packagesDirectory))
            Directory.CreateDirectory(packagesDirectory);

        var url = $"http://{_apiClient.Domain}:{_apiClient.Port}/api/update/{_appHelperService.ApplicationType}";

        string randomNane = Path.GetRandomFileName();
        // The random temp name keeps the in-progress download apart from the final package path
        // until the move.
        string tempFilePath = Path.Join(_appHelperService.TempDirectory, randomNane);

        string finalFileName = string.Empty;
        string finalFilePath = string.Empty;

        // Clears any leftover file at that path; File.Delete does not throw when the file is
        // absent.
        File.Delete(tempFilePath);

        using var httpClient = new HttpClient();

        // ResponseHeadersRead returns as soon as the headers arrive, so the body is streamed in
        // chunks rather than buffered whole in memory.
        using var response = await httpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
        response.EnsureSuccessStatusCode();

        var fileName = GetFileNameFromContentDisposition(response);
        // Path.GetFileName drops any directory parts of the server-supplied name, so a value like
        // ../x.nupkg becomes x.nupkg and is joined under the packages folder.
        finalFileName = Path.GetFileName(fileName ?? throw new Exception("Erro - resposta do servidor"));

        // Rejects names that are blank or that are only a directory reference.
        if (string.IsNullOrWhiteSpace(finalFileName) || finalFileName is "." or "..")
            throw new Exception("Erro - resposta do servidor");

        // Progress divides by this length, so a response without one throws before the temp file
        // is created.
        var contentLength = response.Content.Headers.ContentLength ?? throw new Exception("Could not determine content length.");

        using var contentStream = await response.Content.ReadAsStreamAsync(cancellationToken);
        using var fileStream = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true);

        var buffer = new byte[8192];
        long totalBytesRead = 0;
        int bytesRead;

        while ((bytesRead = await contentStream.ReadAsync(buffer.AsMemory(0, buffer.Length), cancellationToken)) > 0)
        {
            await fileStream.WriteAsync(buffer.AsMemory(0, bytesRead), cancellationToken);
            totalBytesRead += bytesRead;

            if (progress is not null)
            {
                // Multiplies before dividing so integer math keeps precision: 4096 bytes read of
                // 8192 gives 409600 / 8192 = 50.
                var progressPercentage = (int)((totalBytesRead * 100) / contentLength);
                progress.Report(progressPercentage);
            }
        }

        // The streams are disposed explicitly here because the using declarations would only
        // release them at method end. Until then the temp file is held open with FileShare.None
        // and could not be moved.
        await fileStream.DisposeAsync();
        await contentStream.DisposeAsync();

        finalFilePath = Path.Join(packagesDirectory, finalFileName);

        // File.Move without overwrite fails when the target exists, so any older package with the
        // same name is deleted first.
        if (File.Exists(finalFilePath))
            File.Delete(finalFilePath);

        File.Move(tempFilePath, finalFilePath);

        // Reports 100 after the move, so observers see completion only once the file is in its
        // final place.
        progress?.Report(100);

        return finalFilePath;
    }

    /// <summary>
    /// Returns the file name from the Content-Disposition header, preferring the extended filename*
    /// value over filename. Returns null when the header is absent, does not parse, or carries no
    /// name.
    /// </summary>
    private static string? GetFileNameFromContentDisposition(HttpResponseMessage response)
    {
        if (response.Content.Headers.TryGetValues("Content-Disposition", out var headerValues))
        {
            var value = headerValues.FirstOrDefault();
            if (!string.IsNullOrEmpty(value) && ContentDispositionHeaderValue.TryParse(value, out var contentDisposition))
            {
                // Prioridade: FileNameStar > FileName
                var candidate = contentDisposition.FileNameStar ?? contentDisposition.FileName;
                if (!string.IsNullOrWhiteSpace(candidate))
                    return candidate.Trim('"');
            }
        }
        
        return null;
    }
}
