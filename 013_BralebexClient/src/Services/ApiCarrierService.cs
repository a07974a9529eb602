/*
 * Wraps the server hub's carrier calls behind ICarrierService. Reads go straight through. Ordered
 * reads first turn the caller's criteria into a serializable form. Writes call the hub and then
 * raise an entity event in the event store, so listeners in this process learn of the change.
 * SaveAsync chooses between add and update.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;

namespace Bralebex.Client.Services;

/// <summary>
/// Passes carrier lookups, paging, navigation and saves to the server hub, and publishes a change
/// event after each successful add, update or delete.
/// </summary>
public class ApiCarrierService : ICarrierService
{
  private readonly IApiClient _apiClient;
  private readonly IEntityEventStore _entityEventStore;

  public ApiCarrierService(IApiClient apiCLient, IEntityEventStore entityEventStore)
  {
    _apiClient = apiCLient;
    _entityEventStore = entityEventStore;
  }

  /// <summary>
  /// A null from the hub is returned as is. The other lookups behave the same way.
  /// </summary>
  public async Task<Carrier?> FindByIdAsync(Guid id, string[]? includes = null)
  {
    return await _apiClient.Hub.Carrier_FindByIdAsync(id, includes);
  }

  public async Task<Carrier?> FindByCodeAsync(string code, string[]? includes = null)
  {
    return await _apiClient.Hub.Carrier_FindByCodeAsync(code, includes);
  }

  public async Task<Carrier?> FindByVatNumberAsync(string vatNumber, string[]? includes = null)
  {
    return await _apiClient.Hub.Carrier_FindByVatNumberAsync(vatNumber, includes);
  }

  public async Task<List<Carrier>> GetAllAsync(string? search = null, CarrierFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
  {
    // Search, filter, includes and includeDeleted reach the hub unchanged. includeDeleted defaults
    // to false.
    return await _apiClient.Hub.Carrier_GetAllAsync(search, filter, includes, includeDeleted);
  }

  public async Task<PaginatedResult<Carrier>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CarrierFilter? filter = null, List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null)
  {
    // Order criteria are converted to SerializableOrderCriterion before the hub call; a null list
    // stays null.
    var serializableCriteria = orderCriteria?
        .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
        .ToList();

    // Page number and page size reach the hub unchanged; this method neither checks nor clamps
    // them.
    return await _apiClient.Hub.Carrier_GetPaginatedAsync(pageNumber, pageSize, search, filter, serializableCriteria, includes);
  }

  public async Task<Carrier?> GetFirstAsync(List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null)
  {
    // This is the same conversion as in GetPaginatedAsync. An empty list becomes an empty list,
    // not null.
    var serializableCriteria = orderCriteria?
        .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
        .ToList();

    return await _apiClient.Hub.Carrier_GetFirstAsync(serializableCriteria, includes);
  }

  public async Task<Carrier?> GetLastAsync(List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null)
  {
    var serializableCriteria = orderCriteria?
        .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
        .ToList();

    return await _apiClient.Hub.Carrier_GetLastAsync(serializableCriteria, includes);
  }

  public async Task<Carrier?> GetNextAsync(Guid currentId, List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null)
  {
    var serializableCriteria = orderCriteria?
        .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
        .ToList();

    // currentId is passed as the carrier to step from under the given ordering. GetPreviousAsync
    // takes the same arguments.
    return await _apiClient.Hub.Carrier_GetNextAsync(currentId, serializableCriteria, includes);
  }

  public async Task<Carrier?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null)
  {
    var serializableCriteria = orderCriteria?
        .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
        .ToList();

    return await _apiClient.Hub.Carrier_GetPreviousAsync(currentId, serializableCriteria, includes);
  }

  public async Task<Guid> AddAsync(Carrier carrier)
  {
    // The event is raised only after the hub call returns, with the id the hub returns.
    var id = await _apiClient.Hub.Carrier_AddAsync(carrier);

    // The event carries the id the hub returned, not the Id on the passed carrier. If the hub call
    // throws, no event is raised.
    await _entityEventStore.Raise(new EntityCreatedEvent<Carrier, Guid>(id));

    return id;
  }

  public async Task<Guid> UpdateAsync(Carrier carrier)
  {
    // This follows the same pattern as AddAsync: the id the hub returns goes into an updated
    // event.
    var id = await _apiClient.Hub.Carrier_UpdateAsync(carrier);

    await _entityEventStore.Raise(new EntityUpdatedEvent<Carrier, Guid>(id));

    return id;
  }

  /// <summary>
  /// A null Id means the carrier has never been stored, so it goes through AddAsync; otherwise
  /// through UpdateAsync. Either path raises its own event.
  /// </summary>
  public async Task<Guid> SaveAsync(Carrier carrier)
  {
    if (carrier.Id == null)
      return await AddAsync(carrier);
    else
      return await UpdateAsync(carrier);
  }

  public async Task<bool> DeleteAsync(Carrier carrier)
  {
    // A delete event is raised only when the hub reports success. On false the caller gets false
    // and no event is raised.
    var success = await _apiClient.Hub.Carrier_DeleteAsync(carrier);

    // The event reads carrier.Id!.Value, so a carrier passed here must already have an Id.
    if (success)
      await _entityEventStore.Raise(new EntityDeletedEvent<Carrier, Guid>(carrier.Id!.Value));

    return success;
  }
}
