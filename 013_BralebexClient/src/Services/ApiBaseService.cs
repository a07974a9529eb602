/*
 * Downloads a file that arrives as a stream of base64-encoded chunks into a randomly named
 * temporary file, then checks its SHA-256 checksum against the one carried by the last chunk. The
 * file name and total size come from the first chunk. The temporary file is moved into the
 * destination directory only after the checksum matches and the name resolves inside that
 * directory. Derived services share the helper and API client held here.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Network;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace Bralebex.Client.Services
{
    public class ApiBaseService
    {
        protected readonly IAppHelperService _appHelperService;
        protected readonly IApiClient _apiClient;

        public ApiBaseService(IAppHelperService appHelperService, IApiClient apiClient)
        {
            _appHelperService = appHelperService;
            _apiClient = apiClient;
        }

        /// <summary>
        /// Progress is reported as 0, then one percentage per chunk, then 100 after the move. The
        /// returned string is the full destination path.
        /// </summary>
        protected async Task<string> DownloadStream(
            IAsyncEnumerable<FileChunkResponse> stream,
            string destinationPath,
            IProgress<int>? progress = default,
            CancellationToken cancellationToken = default)
        {
            progress?.Report(0);

            var random = Path.GetRandomFileName();
            var tempFilePath = Path.Join(_appHelperService.TempDirectory, random);
            var finalFileName = string.Empty;
            var checksum = string.Empty;

            // Removes any leftover file with the same random name; File.Delete does nothing when
            // the file is absent.
            File.Delete(tempFilePath);

            var totalBytes = (long)0;
            using (var fileStream = new BufferedStream(File.Create(tempFilePath)))
            {
                await foreach (var chunk in stream.WithCancellation(cancellationToken))
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // Chunks are appended in the order they arrive, so the stream must deliver
                    // them in file order.
                    var chunkContent = Convert.FromBase64String(chunk.EncodedChunk);
                    await fileStream.WriteAsync(chunkContent, 0, chunkContent.Length);

                    if (chunk.IsFirst)
                    {
                        totalBytes = chunk.TotalBytes;
                        finalFileName = chunk.FileName;
                    }

                    if (chunk.IsLast)
                    {
                        checksum = chunk.Checksum;
                    }

                    // totalBytes is set from the first chunk, and every percentage depends on it.
                    // For example, 512 of 2048 processed bytes reports 25.
                    var percentage = (int)(chunk.ProcessedBytes * 100 / totalBytes);
                    progress?.Report(percentage);
                }
            }

            // Runs after the write stream is disposed, so buffered bytes are flushed before
            // hashing.
            using (var sha256 = SHA256.Create())
            {
                await using var fs = File.OpenRead(tempFilePath);
                // BitConverter gives uppercase hex pairs joined by dashes. With the dashes
                // removed, the ordinal comparison below only matches a server checksum in that
                // same uppercase form.
                var currentChecksum = BitConverter.ToString(await sha256.ComputeHashAsync(fs)).Replace("-", string.Empty);
                if (checksum != currentChecksum)
                {
                    throw new Exception("Checksum mismatch");
                }
            }

            var finalPath = Path.Join(destinationPath, finalFileName);
            if (!IsInsideDirectory(destinationPath, finalPath))
            {
                throw new Exception("Invalid file name");
            }

            // File.Move without overwrite throws when the target exists, so an existing file with
            // the same name is removed first.
            File.Delete(finalPath);
            File.Move(tempFilePath, finalPath);
            progress?.Report(100);
            return finalPath;
        }

        /// <summary>
        /// True only when path resolves strictly below directory. The trailing separator stops
        /// "/dl2/x" from matching base "/dl", and the length check rejects the directory itself, as
        /// with an empty file name. For example, "/dl/../x" resolves to "/x" and is rejected.
        /// </summary>
        private static bool IsInsideDirectory(string directory, string path)
        {
            var baseFullPath = Path.GetFullPath(string.IsNullOrEmpty(directory) ? "." : directory);
            baseFullPath = Path.TrimEndingDirectorySeparator(baseFullPath) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path);
            return fullPath.Length > baseFullPath.Length
                && fullPath.StartsWith(baseFullPath, StringComparison.Ordinal);
        }
    }
}
