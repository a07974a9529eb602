/*
 * Reads egg-grader products through the hub and, after each write, raises an entity event through
 * the event store so listeners can react. Save picks between a created and an updated event by
 * whether the entity had an id before the call. In every write the hub call comes first, so an
 * exception thrown by the hub means no event is raised.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

public class ApiEggGraderProductService : IEggGraderProductService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiEggGraderProductService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<EggGraderProduct>?> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderProduct_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<EggGraderProduct>?> GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGraderProduct_GetByEggGraderIdAsync(eggGraderId, includes);
    }

    public async Task<Guid> SaveAsync(EggGraderProduct eggGraderProduct)
    {
        // Captured before the hub call so the event choice rests on what the caller passed in. For
        // example, a null Id yields an EntityCreatedEvent carrying the returned Guid, and a set Id
        // yields an EntityUpdatedEvent with that Guid.
        var isNew = eggGraderProduct.Id is null;
        var result = await _apiClient.Hub.EggGraderProduct_SaveAsync(eggGraderProduct);
        if (isNew)
        {
            await _entityEventStore.Raise(new EntityCreatedEvent<EggGraderProduct, Guid>(result));
        }
        else
        {
            await _entityEventStore.Raise(new EntityUpdatedEvent<EggGraderProduct, Guid>(result));
        }
        return result;
    }
    
    public async Task<bool> DeleteAsync(Product product)
    {
        var result = await _apiClient.Hub.Product_DeleteAsync(product);
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<Product, Guid>(product.Id!.Value));
        return result;
    }
    
    public async Task<SaveManyResult> SaveManyAsync(List<Product> products)
    {
        var result = await _apiClient.Hub.Product_SaveManyAsync(products);
        // The deleted-id list is empty, so only the created and updated ids from the result are
        // reported.
        await _entityEventStore.Raise(new EntitiesChangedEvent<Product, Guid>(result.CreatedIds, result.UpdatedIds, []));
        return result;
    }
}
