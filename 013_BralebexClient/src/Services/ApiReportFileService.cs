/*
 * Reads and writes report files on the server through the API client's hub. Ids here are strings,
 * and file content is loaded only when includeContent is true. Add, update, duplicate and rename
 * each await the server, then await a created or updated event in the entity event store using the
 * id from the server's result. GetLastUpdatedAt and the two sync methods are built on these calls.
 * SyncManyAsync upserts one file at a time, probing first with FindByIdAsync. SyncAllAsync instead
 * compares id sets taken from one full fetch to decide what to delete, update and add.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bralebex.Client.Interfaces;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Reporting.Interfaces;

namespace Bralebex.Client.Services
{
    public class ApiReportFileService : IReportFileService
    {
        private readonly IApiClient _apiClient;
        private readonly IEntityEventStore _entityEventStore;

        public ApiReportFileService(IApiClient apiCLient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiCLient;
            _entityEventStore = entityEventStore;
        }

        public async Task<ReportFile?> FindByIdAsync(string id, bool includeContent = false)
            => await _apiClient.Hub.ReportFile_FindByIdAsync(id, includeContent);

        public async Task<List<ReportFile>> GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false)
            => await _apiClient.Hub.ReportFile_GetUpdatedSinceAsync(dateTime, includeContent);

        public async Task<List<ReportFile>> GetAllAsync(bool includeContent = false)
            => await _apiClient.Hub.ReportFile_GetAllAsync(includeContent);

        public async Task<List<ReportFile>> GetByTypeIdAsync(string typeId, bool includeContent = false)
            => await _apiClient.Hub.ReportFile_GetByTypeIdAsync(typeId, includeContent);

        /// <summary>
        /// The latest LastModified of the server's report files, or null when it has none.
        /// </summary>
        public async Task<DateTime?> GetLastUpdatedAt()
        {
            // Content is left out because only LastModified is needed. The early return keeps Max
            // from running on an empty list.
            var reports = await GetAllAsync(false);
            if (reports.Count == 0)
                return null;

            return reports.Max(report => report.LastModified);
        }

        public async Task<ReportFile> AddAsync(ReportFile reportFile)
        {
            var result = await _apiClient.Hub.ReportFile_AddAsync(reportFile);
            await _entityEventStore.Raise(new EntityCreatedEvent<ReportFile, string>(result.Id));
            return result;
        }

        public async Task<ReportFile> UpdateAsync(ReportFile reportFile)
        {
            var result = await _apiClient.Hub.ReportFile_UpdateAsync(reportFile);
            await _entityEventStore.Raise(new EntityUpdatedEvent<ReportFile, string>(result.Id));
            return result;
        }

        /// <summary>
        /// A duplicate is announced as a creation under the new file's id, taken from the server's
        /// result, not under the source id.
        /// </summary>
        public async Task<ReportFile> DuplicateAsync(string id, string name)
        {
            var result = await _apiClient.Hub.ReportFile_DuplicateAsync(id, name);
            await _entityEventStore.Raise(new EntityCreatedEvent<ReportFile, string>(result.Id));
            return result;
        }

        /// <summary>
        /// A rename counts as an update of the same file, using the id from the result.
        /// </summary>
        public async Task<ReportFile> RenameAsync(string id, string name)
        {
            var result = await _apiClient.Hub.ReportFile_RenameAsync(id, name);
            await _entityEventStore.Raise(new EntityUpdatedEvent<ReportFile, string>(result.Id));
            return result;
        }

        /// <summary>
        /// This Raise is not awaited, unlike the other writes here, and it fires only when the server
        /// returns true.
        /// </summary>
        public async Task<bool> DeleteAsync(ReportFile reportFile)
        {
            var response = await _apiClient.Hub.ReportFile_DeleteAsync(reportFile);
            if (response)
                _entityEventStore.Raise(new EntityDeletedEvent<ReportFile, string>(reportFile.Id));
            return response;
        }

        /// <summary>
        /// Adds each file the server does not hold and updates the others; returns the input list.
        /// </summary>
        public async Task<List<ReportFile>> SyncManyAsync(List<ReportFile> entities)
        {
            foreach (var entity in entities)
            {
                // Each entity costs one server lookup before its write, so n files cost 2n calls.
                // Example: the server holds a and the input is [a, b], giving find a, update a,
                // find b, add b.
                if (await FindByIdAsync(entity.Id) == null)
                    await AddAsync(entity);
                else
                    await UpdateAsync(entity);
            }
            return entities;
        }

        /// <summary>
        /// Makes the server's report files match recordsToSync: deletes those not in it, then adds
        /// and updates. Returns the server's files as they were before.
        /// </summary>
        public async Task<List<ReportFile>> SyncAllAsync(List<ReportFile> recordsToSync)
        {
            var currentRecords = await GetAllAsync();
            // Ids go into hash sets so each membership test below is a constant-time lookup
            // instead of a scan of the list.
            var currentRecordIds = currentRecords.Select(r => r.Id).ToHashSet();
            var recordsToSyncIds = recordsToSync.Select(r => r.Id).ToHashSet();

            // Deletes run before any adds or updates. A file listed in recordsToSync is never
            // deleted here, because its id is in recordsToSyncIds.
            foreach (var recordToDelete in currentRecords.Where(current => !recordsToSyncIds.Contains(current.Id)))
            {
                await DeleteAsync(recordToDelete);
            }

            foreach (var record in recordsToSync)
            {
                // Decides using the snapshot taken before deletion. Example: the server holds {1,
                // 2} and the input is {2, 3}, so 1 is deleted, 2 updated and 3 added, and the
                // returned list holds 1 and 2.
                if (currentRecordIds.Contains(record.Id))
                    await UpdateAsync(record);
                else
                    await AddAsync(record);
            }

            return currentRecords;
        }
    }
}
