/*
 * Declares access to Lot entities: lookup by one Guid or many, filtered and change-since lists, a
 * latest-update timestamp, paged search, a single save and a batch sync.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Interfaces;

public interface ILotService
{
    Task<Lot> FindByIdAsync(Guid id, string[] includes = null);
    Task<List<Lot>> GetByIdsAsync(IEnumerable<Guid> ids, string[] includes = null);
    Task<List<Lot>> GetAllAsync(string search = null, LotFilter filter = null, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Returns a nullable DateTime, so a null result has to be handled before it is used as the
    /// cutoff for GetUpdatedSinceAsync.
    /// </summary>
    Task<DateTime?> GetLastUpdatedAtAsync(LotFilter filter = null, bool includeDeleted = false);
    Task<List<Lot>> GetUpdatedSinceAsync(DateTime dateTime, LotFilter filter = null, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// The paged read takes search text but no LotFilter, unlike GetAllAsync.
    /// </summary>
    Task<PaginatedResult<Lot>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<Guid> SaveAsync(Lot lot);
    /// <summary>
    /// Takes a list of lots and returns a plain Task, so nothing per item comes back.
    /// </summary>
    Task SyncManyAsync(List<Lot> lots);
}
