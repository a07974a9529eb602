/*
 * Reads production batches through the hub and saves them through a single upsert call. After a
 * save, the service raises a created or updated event depending on whether the batch arrived
 * without an id.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

public class ApiProductionBatchService : IProductionBatchService
{
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Used only by SaveAsync; the read methods raise nothing.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiProductionBatchService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    public async Task<ProductionBatch?> FindByIdAsync(Guid productionBatchId, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductionBatch_FindByIdAsync(productionBatchId, includes);
    }

    public async Task<List<ProductionBatch>?> GetAllAsync(string? search = null, ProductionBatchFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductionBatch_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<Guid> SaveAsync(ProductionBatch productionBatch)
    {
        // Read before the hub call. For example, a batch with Id null gets an EntityCreatedEvent
        // carrying the returned Guid, while one with an id gets an EntityUpdatedEvent with that
        // Guid.
        var isNew = productionBatch.Id is null;
        var result = await _apiClient.Hub.ProductionBatch_SaveAsync(productionBatch);
        if (isNew)
        {
            await _entityEventStore.Raise(new EntityCreatedEvent<ProductionBatch, Guid>(result));
        }
        else
        {
            await _entityEventStore.Raise(new EntityUpdatedEvent<ProductionBatch, Guid>(result));
        }
        return result;
    }
}
