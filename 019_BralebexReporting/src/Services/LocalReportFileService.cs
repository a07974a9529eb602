/*
 * Keeps report layouts as .frx files on disk under a "Reports" folder of the app's permanent data
 * directory, with one subfolder per report type. An id is the file's path relative to that folder,
 * '/'-separated and lowercased, and its first segment is the type id. Id-based operations resolve
 * paths through IdToFullPath, which rejects "..", rooted ids and anything landing outside the
 * root; names given for new files are checked with EnsureInsideReportDirectory. Listing walks only
 * the folders of the types read at construction, and each write ends by re-reading the file
 * through FindByIdAsync to return fresh metadata.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Reporting.Interfaces;
using Microsoft.Extensions.Logging;

namespace Bralebex.Reporting.Services
{
    public class LocalReportFileService : IReportFileService
    {
        private readonly ILogger<LocalReportFileService> _logger;

        /// <summary>
        /// Read once in the constructor; GetAllAsync and everything built on it
        /// (GetUpdatedSinceAsync, GetLastUpdatedAt, SyncAllAsync) see only files in these types'
        /// folders, though FindByIdAsync accepts any first segment.
        /// </summary>
        private readonly List<ReportType> _reportTypes;

        /// <summary>
        /// Not created here; CreateEmptyFile, UpdateAsync and SyncAsync create the needed folders
        /// when they write.
        /// </summary>
        private readonly string _reportDirectory;

        /// <summary>
        /// Stored without the dot; GetByTypeIdAsync builds the "*.frx" search pattern from it and
        /// AddAsync builds the file name from it.
        /// </summary>
        private const string _reportExtension = "frx";

        public LocalReportFileService(IAppHelperService appHelperService, ILogger<LocalReportFileService> logger, ReportTypeService reportTypeService)
        {
            _logger = logger;
            _reportDirectory = Path.Combine(appHelperService.PermanentDataDirectory, "Reports");
            _reportTypes = reportTypeService.GetAll();
        }

        /// <summary>
        /// Normalizes an Id into a POSIX-relative path with '/' separators and no leading slash.
        /// This accepts relative ids from clients (e.g. "documents/file.frx") and windows-style ids.
        /// </summary>
        private static string NormalizeId(string id)
        {
            // Bad ids throw instead of returning null, so callers such as FindByIdAsync surface
            // them as ArgumentException; the ".." check below matches anywhere in the id, so a
            // name like "a..b.frx" is rejected too.
            if (string.IsNullOrWhiteSpace(id))
                throw new ArgumentException("Invalid id", nameof(id));

            // Normalize separators to '/' and trim
            var normalized = id.Replace('\\', '/').Trim();

            // Remove leading '/' if present to make the id relative
            if (normalized.StartsWith("/"))
                normalized = normalized.TrimStart('/');

            // Reject path traversal attempts
            if (normalized.Contains(".."))
                throw new ArgumentException("Path traversal not allowed", nameof(id));

            // Catches ids that are still rooted after the leading slashes are removed, such as
            // "C:/x.frx" on Windows.
            if (Path.IsPathRooted(normalized))
                throw new ArgumentException("Id must be relative", nameof(id));

            // Ids are lowercased so that "Documents/A.frx" and "documents/a.frx" compare equal in
            // the sync sets; IdToFullPath finds the file whatever the case of its name.
            normalized = normalized.ToLowerInvariant();

            // Example: "\Documents\A.frx" becomes "/Documents/A.frx", then "Documents/A.frx", then
            // "documents/a.frx"; applying it again gives the same result.
            return normalized;
        }

        /// <summary>
        /// Converts a normalized POSIX-relative Id into a full path on disk.
        /// Converts '/' to Path.DirectorySeparatorChar and prevents resolved paths escaping the report root.
        /// </summary>
        private string IdToFullPath(string id)
        {
            // Both raw and already normalized ids work here because normalizing twice changes
            // nothing.
            var normalized = NormalizeId(id);

            // Convert to platform separators for filesystem
            var platformRelative = normalized.Replace('/', Path.DirectorySeparatorChar);

            // GetFullPath collapses the combined path so the prefix check compares absolute
            // locations; root /data/Reports and id "documents/a.frx" give
            // /data/Reports/documents/a.frx.
            var fullPath = Path.GetFullPath(Path.Combine(_reportDirectory, platformRelative));
            var rootFull = Path.GetFullPath(_reportDirectory);

            if (!fullPath.StartsWith(rootFull, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("Resolved path escapes the report root.");

            // A file keeps the case of the name it was given, so on a case-sensitive file system
            // the lowercase id is matched to it in its folder regardless of case.
            var directory = Path.GetDirectoryName(fullPath);
            // Runs only when the exact lowercase path is missing and its folder exists: the folder
            // is listed and the first file equal ignoring case wins, otherwise the lowercase path
            // is kept, which is where new files get written. Only the file name is matched this
            // way; folder names stay lowercase.
            if (!File.Exists(fullPath) && Directory.Exists(directory))
                fullPath = Directory.EnumerateFiles(directory)
                    .FirstOrDefault(file => string.Equals(file, fullPath, StringComparison.OrdinalIgnoreCase)) ?? fullPath;

            return fullPath;
        }

        /// <summary>
        /// Ensures that a path built from report names resolves inside the report root.
        /// </summary>
        private void EnsureInsideReportDirectory(string path)
        {
            // Works on relative text rather than a prefix: "..", a leading "../" or "..\" or a
            // rooted result (another drive) means the path is outside. Example: root /data/Reports
            // and /data/Reports/documents/../../x.frx give "../x.frx" and throw.
            var rootFull = Path.GetFullPath(_reportDirectory);
            var relative = Path.GetRelativePath(rootFull, Path.GetFullPath(path));

            if (relative == ".."
                || relative.StartsWith(".." + Path.DirectorySeparatorChar, StringComparison.Ordinal)
                || relative.StartsWith(".." + Path.AltDirectorySeparatorChar, StringComparison.Ordinal)
                || Path.IsPathRooted(relative))
                throw new InvalidOperationException("Resolved path escapes the report root.");
        }

        /// <summary>
        /// Creates a <see cref="ReportFile"/> from a full file path. Id is posix-normalized.
        /// </summary>
        private ReportFile CreateReportFromPath(string filePath, string typeId)
        {
            // Relative to the unresolved root, the same base GetByTypeIdAsync and IdToFullPath
            // combine paths with.
            var relativePath = Path.GetRelativePath(_reportDirectory, filePath);
            var normalizedRelative = NormalizeId(relativePath);

            // Id is lowercased but Name keeps the case on disk: /data/Reports/documents/Label
            // A.frx gives Id "documents/label a.frx" and Name "Label A"; LastModified is the UTC
            // write time.
            return new ReportFile
            {
                Id = normalizedRelative,
                Name = Path.GetFileNameWithoutExtension(filePath),
                ReportTypeId = typeId,
                LastModified = File.GetLastWriteTimeUtc(filePath),
                Size = new FileInfo(filePath).Length
            };
        }

        /// <summary>
        /// Returns the text before the first '/', or the whole id when there is none, so
        /// "invoice.frx" would yield "invoice.frx" as its type.
        /// </summary>
        private static string GetTypeIdFromId(string id)
        {
            //Extracts the first '/' part of a given id; for example: "documents/report.frx"
            var slashIndex = id.IndexOf('/');
            return slashIndex >= 0 ? id.Substring(0, slashIndex) : id;
        }

        /// <summary>
        /// Returns null when the file does not exist, but throws for ids that fail normalization or
        /// resolve outside the root; content is loaded only when includeContent is true.
        /// </summary>
        public async Task<ReportFile?> FindByIdAsync(string id, bool includeContent = false)
        {
            var fullPath = IdToFullPath(id);

            if (!File.Exists(fullPath))
            {
                return null;
            }

            // Taken from the normalized id, so a leading slash or backslashes give the same type.
            var typeId = GetTypeIdFromId(NormalizeId(id));

            // Only an id whose first segment is blank after normalization, such as "/ /x.frx",
            // reaches this and is treated as not found.
            if (string.IsNullOrWhiteSpace(typeId))
            {
                return null;
            }

            var reportFile = CreateReportFromPath(fullPath, typeId);

            if (includeContent)
                await IncludeContent(reportFile);

            return reportFile;
        }
        /// <summary>
        /// Sets Content in place; a missing file leaves it as it was, and a read error is logged
        /// and written to the console but not thrown, so callers get the entry back without bytes.
        /// </summary>
        private async Task IncludeContent(ReportFile reportFile)
        {
            var fullPath = IdToFullPath(reportFile.Id);

            if (File.Exists(fullPath))
            {
                try
                {
                    reportFile.Content = await File.ReadAllBytesAsync(fullPath);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "LocalReportFileService.IncludeContent");
                    Console.WriteLine($"Error reading file '{fullPath}': {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Lists without content first so only matching files are read. The filter is strictly
        /// later than dateTime; LastModified is UTC and DateTime comparison ignores Kind, so a
        /// local dateTime is compared as if it were UTC.
        /// </summary>
        public async Task<List<ReportFile>> GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false)
        {
            var reports = await GetAllAsync(false); // Content added below only to the filtered ones
            var filtered = reports.Where((report) => report.LastModified > dateTime).ToList();

            if (includeContent)
            {
                foreach (var report in filtered)
                {
                    await IncludeContent(report);
                }
            }

            return filtered;
        }

        /// <summary>
        /// Concatenates each type's list in the order ReportTypeService returns the types; a
        /// missing type folder adds nothing.
        /// </summary>
        public async Task<List<ReportFile>> GetAllAsync(bool includeContent = false)
        {
            var result = new List<ReportFile>();

            foreach (var type in _reportTypes)
            {
                var reports = await GetByTypeIdAsync(type.Id, includeContent);
                result.AddRange(reports);
            }
            return result;
        }

        public async Task<List<ReportFile>> GetByTypeIdAsync(string typeId, bool includeContent = false)
        {
            // typeId is combined as given, without NormalizeId or a root check.
            var typeDirectory = Path.Combine(_reportDirectory, typeId);

            if (!Directory.Exists(typeDirectory))
            {
                return new List<ReportFile>();
            }

            var result = new List<ReportFile>();
            try
            {
                // Only top-level .frx files of the type folder are listed, sorted by file name
                // ignoring case; subfolders are not searched.
                var files = Directory.GetFiles(typeDirectory, $"*.{_reportExtension}")
                    .OrderBy((file) => Path.GetFileName(file), StringComparer.OrdinalIgnoreCase)
                    .Select((file) => CreateReportFromPath(file, typeId))
                    .ToList();
                result.AddRange(files);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "LocalReportFileService.GetByTypeIdAsync");
                Console.WriteLine($"LocalReportFileService.GetByTypeIdAsync: {ex.Message}");
                // Listing errors are logged and rethrown, so one unreadable type folder fails
                // GetAllAsync as a whole.
                throw;
            }

            // Contents are read one file at a time after the list is built.
            if (includeContent)
            {
                foreach (var report in result)
                {
                    await IncludeContent(report);
                }
            }

            return result;
        }

        /// <summary>
        /// Null when no listed report exists; otherwise the latest UTC write time among files of
        /// the known types.
        /// </summary>
        public async Task<DateTime?> GetLastUpdatedAt()
        {
            var reports = await GetAllAsync(false);
            if (reports.Count == 0)
                return null;

            return reports.Max((report) => report.LastModified);
        }

        /// <summary>
        /// Creates an empty Name.frx in the type's folder and returns it re-read without content.
        /// Example: Name "Invoice" and type "documents" create Reports/documents/Invoice.frx with
        /// id "documents/invoice.frx"; on a case-sensitive disk IdToFullPath's case-insensitive
        /// match finds it again.
        /// </summary>
        public async Task<ReportFile> AddAsync(ReportFile reportFile)
        {
            var fileName = reportFile.Name + "." + _reportExtension;
            var filePath = Path.Combine(Path.Combine(_reportDirectory, reportFile.ReportTypeId), fileName);
            // Checked before anything is created, so a name or type whose ".." leads outside the
            // root throws and leaves the disk untouched.
            EnsureInsideReportDirectory(filePath);
            var normalized = Path.GetRelativePath(_reportDirectory, filePath);

            var id = NormalizeId(normalized);

            // Errors while creating the file are written to the console and then rethrown.
            CreateEmptyFile(filePath);

            return (await FindByIdAsync(id, false))!;
        }

        /// <summary>
        /// Creates the folder chain when missing and then a zero-byte file, echoing each step to
        /// the console; returns without creating anything when the path has no directory part.
        /// </summary>
        private static void CreateEmptyFile(string filePath)
        {
            Console.WriteLine("CreateEmptyFile - filePath: " + filePath);

            try
            {
                // Ensure the directory exists
                string? directoryPath = Path.GetDirectoryName(filePath);

                Console.WriteLine("CreateEmptyFile - directory: " + directoryPath);

                if (directoryPath == null) return;

                if (!Directory.Exists(directoryPath))
                {
                    Console.WriteLine("CreateEmptyFile - directory doesnt exist");
                    Directory.CreateDirectory(directoryPath);
                }

                // Create an empty file

                using (new FileStream(filePath, FileMode.CreateNew))
                {
                    // File created successfully
                }
            }
            catch (Exception ex)
            {
                // Reached for instance when FileMode.CreateNew finds the file already there, so
                // AddAsync does not overwrite an existing report; the error is echoed and
                // rethrown.
                Console.WriteLine("Error creating file: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Writes Content over the whole file, creating it and its folder when missing, so it also
        /// creates files for new ids. The write time becomes the time of the write, unlike
        /// SyncAsync which copies LastModified from the record.
        /// </summary>
        public async Task<ReportFile?> UpdateAsync(ReportFile reportFile)
        {
            if (reportFile.Content == null)
            {
                throw new ArgumentNullException("Content", "Report content cannot be null.");
            }

            var fullPath = IdToFullPath(reportFile.Id);
            var dirPath = Path.GetDirectoryName(fullPath) ?? throw new Exception("Diretorio inválido");

            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            await File.WriteAllBytesAsync(fullPath, reportFile.Content);

            // Returns metadata only; Content is not reloaded.
            return await FindByIdAsync(reportFile.Id, false);
        }
        /// <summary>
        /// Loads the source with content only to require that Content is set; the copy itself is
        /// made by File.Copy from the disk file, not from those bytes.
        /// </summary>
        public async Task<ReportFile?> DuplicateAsync(string id, string reportName)
        {
            var reportFile = await FindByIdAsync(id, true) ?? throw new Exception($"Report with id {id} was not found");

            if (reportFile.Content == null)
            {
                throw new ArgumentNullException("Content", "Report content cannot be null.");
            }

            var fullPath = IdToFullPath(reportFile.Id);
            var dirPath = Path.GetDirectoryName(fullPath) ?? throw new Exception("Diretorio inválido");

            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            // The copy lands in the source's folder as reportName.frx.
            var renamedFileName = reportName + ".frx";
            var renamedPath = Path.Combine(dirPath, renamedFileName);
            EnsureInsideReportDirectory(renamedPath);

            try
            {
                // overwrite: false makes an existing target an IOException, rethrown below wrapped
                // in a general Exception.
                File.Copy(fullPath, renamedPath, overwrite: false);

                // The copy's creation, write and access times are all set to local now, so
                // GetUpdatedSinceAsync sees it as newly changed.
                var creationTime = DateTime.Now;

                // Set the creation time of the new file
                File.SetCreationTime(renamedPath, creationTime);

                // Set the last write time of the new file
                File.SetLastWriteTime(renamedPath, creationTime);

                // Set the last access time of the new file
                File.SetLastAccessTime(renamedPath, creationTime);
            }
            catch (IOException ex)
            {
                throw new Exception($"Failed to duplicate report: {ex.Message}", ex);
            }

            // Example: source "documents/invoice.frx" and name "Copy" give "documents/Copy.frx",
            // which FindByIdAsync lowercases to "documents/copy.frx".
            var newId = Path.Combine(GetTypeIdFromId(reportFile.Id), renamedFileName).Replace('\\', '/');

            return (await FindByIdAsync(newId, false)) ?? throw new Exception("Relatorio nao criado"); ;
        }

        /// <summary>
        /// Moves the file within its folder to reportName.frx and returns the entry under its new
        /// id; the old id no longer resolves.
        /// </summary>
        public async Task<ReportFile?> RenameAsync(string id, string reportName)
        {
            var reportFile = (await FindByIdAsync(id, false)) ?? throw new Exception($"Report with id {id} was not found");

            var fullPath = IdToFullPath(reportFile.Id);
            var dirPath = Path.GetDirectoryName(fullPath) ?? throw new Exception("Diretorio inválido");

            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            var renamedFileName = reportName + ".frx";
            var renamedPath = Path.Combine(dirPath, renamedFileName);
            EnsureInsideReportDirectory(renamedPath);

            try
            {
                // An existing target name fails with IOException, which is wrapped below; nothing
                // is overwritten.
                File.Move(fullPath, renamedPath, overwrite: false);
            }
            catch (IOException ex)
            {
                throw new Exception($"Failed to rename report: {ex.Message}", ex);
            }

            // Built the same way as in DuplicateAsync: type segment plus the new file name.
            var newId = Path.Combine(GetTypeIdFromId(reportFile.Id), renamedFileName).Replace('\\', '/');

            return (await FindByIdAsync(newId, false)) ?? throw new Exception("Relatorio nao renomeado"); ;
        }

        /// <summary>
        /// Treats a missing file as already deleted and returns true; returns false only when
        /// File.Delete throws, writing the exception to the console instead of the logger.
        /// </summary>
        public async Task<bool> DeleteAsync(ReportFile reportFile)
        {
            var fullPath = IdToFullPath(reportFile.Id);

            if (!File.Exists(fullPath))
            {
                return await Task.FromResult(true);
            }

            try
            {
                File.Delete(fullPath);

                return await Task.FromResult(true);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());

                return await Task.FromResult(false);
            }
        }

        /// <summary>
        /// Writes Content like UpdateAsync but then copies the record's LastModified onto the file,
        /// so it keeps the source's time instead of now. Creation time is moved back only when it
        /// is later than LastModified, keeping creation no later than the last write. Not part of
        /// IReportFileService; SyncManyAsync and SyncAllAsync call it.
        /// </summary>
        public async Task<ReportFile?> SyncAsync(ReportFile reportFile)
        {
            if (reportFile.Content == null)
            {
                throw new ArgumentNullException("Content", "Report content cannot be null.");
            }

            var fullPath = IdToFullPath(reportFile.Id);
            var dirPath = Path.GetDirectoryName(fullPath) ?? throw new Exception("Diretorio inválido");

            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            await File.WriteAllBytesAsync(fullPath, reportFile.Content);

            File.SetLastWriteTime(fullPath, reportFile.LastModified);

            if (File.GetCreationTimeUtc(fullPath) > reportFile.LastModified)
            {
                File.SetCreationTimeUtc(fullPath, reportFile.LastModified);
            }

            return await FindByIdAsync(reportFile.Id, false);
        }

        /// <summary>
        /// Syncs records one at a time in list order; the first failure stops the rest. Returns the
        /// input list, not entries re-read from disk.
        /// </summary>
        public async Task<List<ReportFile>> SyncManyAsync(List<ReportFile> entities)
        {
            foreach (var entity in entities)
            {
                await SyncAsync(entity);
            }
            return entities;
        }

        /// <summary>
        /// Makes the known type folders match recordsToSync by exact id. Example: disk holds a and
        /// b, incoming has b and c: a is deleted, c is written by SyncAsync and b is overwritten by
        /// UpdateAsync. Deletions run first, then adds, then updates.
        /// </summary>
        public async Task<List<ReportFile>> SyncAllAsync(List<ReportFile> recordsToSync)
        {
            var currentRecords = await GetAllAsync();

            // HashSet uses ordinal, case-sensitive string equality; ids read from disk are already
            // lowercase from CreateReportFromPath.
            var currentRecordIds = currentRecords.Select(r => r.Id).ToHashSet();

            var recordsToSyncIds = recordsToSync.Select(r => r.Id).ToHashSet();

            var recordsToAdd = recordsToSync.Where(sync => !currentRecordIds.Contains(sync.Id)).ToList();

            var recordsToUpdate = recordsToSync.Where(sync => currentRecordIds.Contains(sync.Id)).ToList();

            var recordsToDelete = currentRecords.Where(current => !recordsToSyncIds.Contains(current.Id)).ToList();

            foreach (var recordToDelete in recordsToDelete)
            {
                await DeleteAsync(recordToDelete);
            }

            foreach (var recordToAdd in recordsToAdd)
            {
                // SyncAsync writes the incoming Content and keeps its timestamps.
                await SyncAsync(recordToAdd);
            }

            // Updates go through UpdateAsync, so these files get the current time as write time
            // rather than the record's LastModified.
            foreach (var recordToUpdate in recordsToUpdate)
            {
                await UpdateAsync(recordToUpdate);
            }

            // Returns the list read before any change, not the resulting state.
            return currentRecords;
        }
    }
}
