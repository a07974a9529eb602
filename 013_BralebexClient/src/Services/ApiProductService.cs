/*
 * Acts as the product service on the client by forwarding each query and write to the API client's
 * hub, then raising entity events for writes so listeners can refresh. Lookups by id, reference,
 * barcode, supplier reference or GTIN and list or page queries return the hub's results unchanged.
 * Ordered navigation converts typed order criteria to a serializable form first. SaveAsync picks
 * add or update from the Id, and bulk saves report created and updated ids in one combined event.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

public class ApiProductService : IProductService
{
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Gets one event per single write that returns and one combined event per bulk save; reads
    /// never touch it.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiProductService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Product> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Product_FindByIdAsync(id, includes);
    }

    /// <summary>
    /// Each Find method returns whatever the hub sends back for its key; nothing is checked or
    /// trimmed here.
    /// </summary>
    public async Task<Product> FindByReferenceAsync(string reference, string[]? includes = null)
    {
        return await _apiClient.Hub.Product_FindByReferenceAsync(reference, includes);
    }

    public async Task<Product> FindByBarcodeAsync(string barcode, string[]? includes = null)
    {
        return await _apiClient.Hub.Product_FindByBarcodeAsync(barcode, includes);
    }

    public async Task<Product> FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null)
    {
        return await _apiClient.Hub.Product_FindBySupplierReferenceAsync(supplierId, reference, includes);
    }

    public async Task<Product> FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null)
    {
        return await _apiClient.Hub.Product_FindBySupplierGTINAsync(supplierId, gtin, includes);
    }

    public async Task<Product> FindByPackagingGTINAsync(string gtin, string[]? includes = null)
    {
        return await _apiClient.Hub.Product_FindByPackagingGTINAsync(gtin, includes);
    }

    public async Task<List<Product>> GetAllAsync(string? search = null, ProductFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Product_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<List<Product>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Product_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// pageNumber and pageSize are passed through unchecked, so their base and limits are whatever
    /// the hub applies.
    /// </summary>
    public async Task<PaginatedResult<Product>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, ProductFilter? filter = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Product_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    public async Task<Product?> GetFirstAsync(List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null)
    {
        // Converts each typed criterion in order; a null list stays null rather than becoming
        // empty.
        var serializable = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Product_GetFirstAsync(serializable, includes);
    }

    public async Task<Product?> GetLastAsync(List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null)
    {
        var serializable = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Product_GetLastAsync(serializable, includes);
    }

    public async Task<Product?> GetNextAsync(Guid currentId, List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null)
    {
        var serializable = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        // currentId goes to the hub alongside the converted criteria; the neighbour is chosen
        // there, not here.
        return await _apiClient.Hub.Product_GetNextAsync(currentId, serializable, includes);
    }

    public async Task<Product?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null)
    {
        var serializable = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Product_GetPreviousAsync(currentId, serializable, includes);
    }

    public async Task<Guid> AddAsync(Product product)
    {
        var result = await _apiClient.Hub.Product_AddAsync(product);
        // Raised only after the hub returns the new Id, which keys the event.
        await _entityEventStore.Raise(new EntityCreatedEvent<Product, Guid>(result));
        return result;
    }
    public async Task<Guid> UpdateAsync(Product product)
    {
        var result = await _apiClient.Hub.Product_UpdateAsync(product);
        await _entityEventStore.Raise(new EntityUpdatedEvent<Product, Guid>(result));
        return result;
    }

    public async Task<Guid> SaveAsync(Product product)
    {
        // For example, a product whose Id is null goes to AddAsync and yields a created event,
        // while one with an Id goes to UpdateAsync and yields an updated event.
        if (!product.Id.HasValue)
            return await AddAsync(product);
        return await UpdateAsync(product);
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
        // One event carries both id lists and an empty deleted list; it is raised unconditionally,
        // even if both lists come back empty.
        await _entityEventStore.Raise(new EntitiesChangedEvent<Product, Guid>(result.CreatedIds, result.UpdatedIds, []));
        return result;
    }
}
