/*
 * Declares access to HandlingUnit entities: lookup by Guid or label code, batch lookup by Guids,
 * and filtered and change-since lists. It also provides a mapping from handling unit Guids to
 * other Guids, a latest-update timestamp query, a single save and a batch sync.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace Bralebex.Core.Interfaces;

public interface IHandlingUnitService
{
    /// <summary>
    /// Takes a list of handling unit Guids and returns a dictionary whose keys and values are both
    /// Guids.
    /// </summary>
    Task<Dictionary<Guid, Guid>> GetOriginDocumentMapAsync(List<Guid> handlingUnitIds);
    Task<HandlingUnit> FindByIdAsync(Guid handlingUnitId, string[] includes = null);
    Task<HandlingUnit> FindByLabelCodeAsync(string labelCode, string[] includes = null);
    Task<List<HandlingUnit>> GetAllAsync(string search = null, HandlingUnitFilter filter = null, string[] includes = null, bool includeDeleted = false);
    /// <summary>
    /// Returns a nullable DateTime, so callers must handle null. A non-null result has the type
    /// that GetUpdatedSinceAsync takes as its cutoff.
    /// </summary>
    Task<DateTime?> GetLastUpdatedAtAsync(HandlingUnitFilter filter = null, bool includeDeleted = false);
    /// <summary>
    /// Accepts any IEnumerable of Guids, not only a list.
    /// </summary>
    Task<List<HandlingUnit>> GetByIdsAsync(IEnumerable<Guid> ids, string[] includes = null);
    Task<List<HandlingUnit>> GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter filter = null, string[] includes = null, bool includeDeleted = false);
    Task<Guid> SaveAsync(HandlingUnit handlingUnit);
    /// <summary>
    /// Returns a plain Task with no result. By contrast, SaveAsync yields a Guid for a single unit.
    /// </summary>
    Task SyncManyAsync(List<HandlingUnit> handlingUnits);
}
