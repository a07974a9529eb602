/*
 * Read calls pass their arguments to the matching TradeLot_ hub methods. SaveAsync uses one hub
 * call for new and existing trade lots, and decides before that call whether to raise a created or
 * an updated event, judging by whether Id is null. Nothing here deletes, and nothing is cached.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

/// <summary>
/// Forwards trade lot calls to the server hub; a save raises a created or updated event.
/// </summary>
public class ApiTradeLotService : ITradeLotService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiTradeLotService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<TradeLot>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.TradeLot_GetAllAsync(includes, includeDeleted);

    /// <summary>
    /// Page size and number go to the server unchecked, and the search text is optional.
    /// </summary>
    public async Task<PaginatedResult<TradeLot>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
        => await _apiClient.Hub.TradeLot_GetPaginatedAsync(pageNumber, pageSize, search, includes);

    public async Task<TradeLot?> FindByIdAsync(Guid id, string[]? includes = null)
        => await _apiClient.Hub.TradeLot_FindByIdAsync(id, includes);

    /// <summary>
    /// The code is sent unchanged, so any matching rules belong to the server. Null means no trade
    /// lot matched.
    /// </summary>
    public async Task<TradeLot?> FindByCodeAsync(string code, string[]? includes = null)
        => await _apiClient.Hub.TradeLot_FindByCodeAsync(code, includes);

    /// <summary>
    /// The created-or-updated choice is made from the Id before the save.
    /// </summary>
    public async Task<Guid> SaveAsync(TradeLot tradeLot)
    {
        // Read before the call, since the hub returns only an id. For example, a trade lot with Id
        // null yields a created event carrying the new id.
        var isNew = tradeLot.Id == null;
        var result = await _apiClient.Hub.TradeLot_SaveAsync(tradeLot);
        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<TradeLot, Guid>(result));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<TradeLot, Guid>(result));
        // The caller receives the same id the event carries.
        return result;
    }
}
