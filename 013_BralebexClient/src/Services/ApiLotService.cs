/*
 * Reads are expression bodies that pass their arguments to the matching Lot_ hub methods.
 * SaveAsync uses one hub call for both new and existing lots and tells the two apart on the
 * client, because the hub returns only an id. SyncManyAsync sends a batch, returns nothing, and
 * leaves listeners unnotified.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

/// <summary>
/// Forwards lot calls to the server hub; a save raises a created or updated event, a batch sync
/// raises none.
/// </summary>
public class ApiLotService : ILotService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiLotService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Lot?> FindByIdAsync(Guid id, string[]? includes = null)
        => await _apiClient.Hub.Lot_FindByIdAsync(id, includes);

    /// <summary>
    /// Ids may be any sequence, and it is handed to the hub without being copied to a list here.
    /// </summary>
    public async Task<List<Lot>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null)
        => await _apiClient.Hub.Lot_GetByIdsAsync(ids, includes);

    public async Task<List<Lot>> GetAllAsync(string? search = null, LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.Lot_GetAllAsync(search, filter, includes, includeDeleted);

    /// <summary>
    /// Null when the server has no time to report for the filter. A non-null value is the kind of
    /// cut-off GetUpdatedSinceAsync takes.
    /// </summary>
    public async Task<DateTime?> GetLastUpdatedAtAsync(LotFilter? filter = null, bool includeDeleted = false)
        => await _apiClient.Hub.Lot_GetLastUpdatedAtAsync(filter, includeDeleted);

    /// <summary>
    /// Unlike most other services here, the incremental fetch also accepts a LotFilter.
    /// </summary>
    public async Task<List<Lot>> GetUpdatedSinceAsync(DateTime dateTime, LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.Lot_GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);

    public async Task<PaginatedResult<Lot>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
        => await _apiClient.Hub.Lot_GetPaginatedAsync(pageNumber, pageSize, search, includes);

    /// <summary>
    /// The created-or-updated choice is made from the Id before the save.
    /// </summary>
    public async Task<Guid> SaveAsync(Lot lot)
    {
        // This is read before the hub call, so the event kind reflects the lot exactly as the
        // caller passed it in.
        var isNew = lot.Id == null;
        var result = await _apiClient.Hub.Lot_SaveAsync(lot);
        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<Lot, Guid>(result));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<Lot, Guid>(result));
        return result;
    }

    /// <summary>
    /// All lots go in one hub call, and no id is returned to the caller.
    /// </summary>
    public async Task SyncManyAsync(List<Lot> lots)
        => await _apiClient.Hub.Lot_SyncManyAsync(lots);
}
