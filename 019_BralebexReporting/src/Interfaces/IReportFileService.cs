/*
 * Declares storage for report files keyed by string ids: lookup by id, by type, by change time or
 * all, with optional content; create, write, rename, duplicate and delete; and bulk
 * synchronization from a list of records. The includeContent flag decides whether file bytes are
 * loaded; LocalReportFileService implements it on disk.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bralebex.Core.Entities;

namespace Bralebex.Reporting.Interfaces
{
    public interface IReportFileService
    {
        Task<ReportFile?> FindByIdAsync(string id, bool includeContent = false);
        Task<List<ReportFile>> GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false);
        Task<List<ReportFile>> GetAllAsync(bool includeContent = false);
        Task<List<ReportFile>> GetByTypeIdAsync(string typeId, bool includeContent = false);
        Task<DateTime?> GetLastUpdatedAt();
        Task<ReportFile?> AddAsync(ReportFile reportFile);
        Task<ReportFile?> UpdateAsync(ReportFile reportFile);

        Task<ReportFile?> RenameAsync(string id, string newName);
        Task<ReportFile?> DuplicateAsync(string id, string newName);
        Task<bool> DeleteAsync(ReportFile reportFile);
        Task<List<ReportFile>> SyncManyAsync(List<ReportFile> entities);
        Task<List<ReportFile>> SyncAllAsync(List<ReportFile> recordsToSync);

    }
}
