/*
 * Reads and changes product-to-egg-size mappings through the API client's hub, and raises an
 * entity event after each add, update or delete that succeeds. Queries forward search, filter,
 * includes and the deleted flag without change. Each write waits for the hub call before raising
 * its event, so an exception from the hub skips the event and reaches the caller.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

public class ApiProductEggSizeMappingService : IProductEggSizeMappingService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiProductEggSizeMappingService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<ProductEggSizeMapping>> GetAllAsync(string? search = null, ProductEggSizeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductEggSizeMapping_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<List<ProductEggSizeMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductEggSizeMapping_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<ProductEggSizeMapping> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductEggSizeMapping_FindByIdAsync(id, includes);
    }

    public async Task<List<ProductEggSizeMapping>> GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductEggSizeMapping_GetByProductIdAsync(productId, includes);
    }

    public async Task<Guid> AddAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        var result = await _apiClient.Hub.ProductEggSizeMapping_AddAsync(ProductEggSizeMapping);
        // Keyed by the Id the hub returns, not by the entity passed in, which may not have one
        // yet.
        await _entityEventStore.Raise(new EntityCreatedEvent<ProductEggSizeMapping, Guid>(result));
        return result;
    }

    public async Task<Guid> UpdateAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        var result = await _apiClient.Hub.ProductEggSizeMapping_UpdateAsync(ProductEggSizeMapping);
        await _entityEventStore.Raise(new EntityUpdatedEvent<ProductEggSizeMapping, Guid>(result));
        return result;
    }

    public async Task<bool> DeleteAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        var result = await _apiClient.Hub.ProductEggSizeMapping_DeleteAsync(ProductEggSizeMapping);
        // A false result raises no event and is returned as is.
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<ProductEggSizeMapping, Guid>(ProductEggSizeMapping.Id!.Value));
        return result;
    }
}
