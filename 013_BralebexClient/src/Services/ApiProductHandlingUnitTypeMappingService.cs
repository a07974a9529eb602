/*
 * Read calls pass their arguments to the matching hub methods. Writes come as separate AddAsync
 * and UpdateAsync with no SaveAsync, so the caller chooses which to call. Each write awaits the
 * hub before raising its event, so a hub exception raises none. There are no first, last, next or
 * previous queries here.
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
/// Forwards product / handling unit type mapping calls to the server hub and raises entity events
/// after add, update and delete so listeners can refresh.
/// </summary>
public class ApiProductHandlingUnitTypeMappingService : IProductHandlingUnitTypeMappingService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiProductHandlingUnitTypeMappingService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    /// <summary>
    /// Null means no mapping has this id.
    /// </summary>
    public async Task<ProductHandlingUnitTypeMapping?> FindByIdAsync(Guid id, string[]? includes = null)
        => await _apiClient.Hub.ProductHandlingUnitTypeMapping_FindByIdAsync(id, includes);

    public async Task<List<ProductHandlingUnitTypeMapping>> GetAllAsync(string? search = null, ProductHandlingUnitTypeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.ProductHandlingUnitTypeMapping_GetAllAsync(search, filter, includes, includeDeleted);

    public async Task<List<ProductHandlingUnitTypeMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);

    /// <summary>
    /// Paging takes search text but no filter, unlike GetAllAsync.
    /// </summary>
    public async Task<PaginatedResult<ProductHandlingUnitTypeMapping>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
        => await _apiClient.Hub.ProductHandlingUnitTypeMapping_GetPaginatedAsync(pageNumber, pageSize, search, includes);

    public async Task<Guid> AddAsync(ProductHandlingUnitTypeMapping entity)
    {
        // The created event carries the id the server assigned.
        var id = await _apiClient.Hub.ProductHandlingUnitTypeMapping_AddAsync(entity);
        await _entityEventStore.Raise(new EntityCreatedEvent<ProductHandlingUnitTypeMapping, Guid>(id));
        return id;
    }

    public async Task<Guid> UpdateAsync(ProductHandlingUnitTypeMapping entity)
    {
        // The event uses the returned id rather than entity.Id.
        var id = await _apiClient.Hub.ProductHandlingUnitTypeMapping_UpdateAsync(entity);
        await _entityEventStore.Raise(new EntityUpdatedEvent<ProductHandlingUnitTypeMapping, Guid>(id));
        return id;
    }

    /// <summary>
    /// Only a true result raises the event. The entity needs an Id, because Id!.Value throws
    /// InvalidOperationException on null.
    /// </summary>
    public async Task<bool> DeleteAsync(ProductHandlingUnitTypeMapping entity)
    {
        var result = await _apiClient.Hub.ProductHandlingUnitTypeMapping_DeleteAsync(entity);
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<ProductHandlingUnitTypeMapping, Guid>(entity.Id!.Value));
        return result;
    }
}
