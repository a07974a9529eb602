/*
 * Implements the egg producer site service on the client by forwarding each query and write call
 * to the matching EggProducerSite_ method on the API client's hub. Besides lookups and ordered
 * first, last, next and previous navigation, it offers GetUpdatedSinceAsync for fetching only
 * recent changes, and its paging call takes no ordering criteria. Add, update and delete call the
 * hub first, then await the event store's Raise call before returning the hub's result.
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

public class ApiEggProducerSiteService : IEggProducerSiteService
{
  /// <summary>
  /// Every query and write goes through this client's Hub.
  /// </summary>
  private readonly IApiClient _apiClient;
  /// <summary>
  /// Target for the created, updated and deleted events raised after hub writes.
  /// </summary>
  private readonly IEntityEventStore _entityEventStore;

  public ApiEggProducerSiteService(IApiClient apiClient, IEntityEventStore entityEventStore)
  {
    _apiClient = apiClient;
    _entityEventStore = entityEventStore;
  }

  public async Task<List<EggProducerSite>> GetAllAsync(string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
  {
    return await _apiClient.Hub.EggProducerSite_GetAllAsync(search, filter, includes, includeDeleted);
  }

  /// <summary>
  /// Unlike the navigation methods, paging accepts no ordering criteria, so the caller cannot
  /// choose the order of the pages here.
  /// </summary>
  public async Task<PaginatedResult<EggProducerSite>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null)
  {
    return await _apiClient.Hub.EggProducerSite_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
  }

  /// <summary>
  /// Forwards dateTime together with the same filter, includes and includeDeleted options that
  /// GetAllAsync uses, so a caller can ask only for sites the hub reports as changed since that
  /// moment.
  /// </summary>
  public async Task<List<EggProducerSite>> GetUpdatedSinceAsync(DateTime dateTime, EggProducerSiteFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
  {
    return await _apiClient.Hub.EggProducerSite_GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
  }

  public async Task<EggProducerSite?> FindByIdAsync(Guid id, string[]? includes = null)
  {
    return await _apiClient.Hub.EggProducerSite_FindByIdAsync(id, includes);
  }

  public async Task<EggProducerSite?> FindByCodeAsync(string code, string[]? includes = null)
  {
    return await _apiClient.Hub.EggProducerSite_FindByCodeAsync(code, includes);
  }

  public async Task<EggProducerSite?> GetFirstAsync(List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null)
  {
    // Each criterion is converted to the serializable form the hub accepts; a null list stays null
    // through ?. instead of becoming an empty list.
    var serializableCriteria = orderCriteria?
        .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
        .ToList();

    return await _apiClient.Hub.EggProducerSite_GetFirstAsync(serializableCriteria, includes);
  }

  public async Task<EggProducerSite?> GetLastAsync(List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null)
  {
    var serializableCriteria = orderCriteria?
        .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
        .ToList();

    return await _apiClient.Hub.EggProducerSite_GetLastAsync(serializableCriteria, includes);
  }

  /// <summary>
  /// currentId anchors the step, and the converted ordering decides which site counts as the next
  /// one.
  /// </summary>
  public async Task<EggProducerSite?> GetNextAsync(Guid currentId, List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null)
  {
    var serializableCriteria = orderCriteria?
        .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
        .ToList();

    return await _apiClient.Hub.EggProducerSite_GetNextAsync(currentId, serializableCriteria, includes);
  }

  public async Task<EggProducerSite?> GetPreviousAsync(Guid currentId, List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null)
  {
    var serializableCriteria = orderCriteria?
        .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
        .ToList();

    return await _apiClient.Hub.EggProducerSite_GetPreviousAsync(currentId, serializableCriteria, includes);
  }

  public async Task<Guid> AddAsync(EggProducerSite eggProducerSite)
  {
    // The event carries the ID returned by the hub, because the site's own Id is null when it
    // arrives from SaveAsync for a new record.
    var result = await _apiClient.Hub.EggProducerSite_AddAsync(eggProducerSite);

    await _entityEventStore.Raise<EntityCreatedEvent<EggProducerSite, Guid>>(new EntityCreatedEvent<EggProducerSite, Guid>(result));

    return result;
  }

  public async Task<Guid> UpdateAsync(EggProducerSite eggProducerSite)
  {
    // The awaited Raise means callers continue only after the updated event has been handed to the
    // store.
    var result = await _apiClient.Hub.EggProducerSite_UpdateAsync(eggProducerSite);

    await _entityEventStore.Raise<EntityUpdatedEvent<EggProducerSite, Guid>>(new EntityUpdatedEvent<EggProducerSite, Guid>(result));

    return result;
  }

  public async Task<Guid> SaveAsync(EggProducerSite eggProducerSite)
  {
    // A null Id selects an insert. For example, a new site with Id null goes to AddAsync and
    // raises a created event, while a loaded site with an Id goes to UpdateAsync and raises an
    // updated event.
    if (eggProducerSite.Id == null)
      return await AddAsync(eggProducerSite);
    else
      return await UpdateAsync(eggProducerSite);
  }

  public async Task<bool> DeleteAsync(EggProducerSite eggProducerSite)
  {
    // The hub returns only a flag, so the deleted event uses the site's own Id, and no event is
    // raised when the flag is false.
    var result = await _apiClient.Hub.EggProducerSite_DeleteAsync(eggProducerSite);

    if (result)
      await _entityEventStore.Raise<EntityDeletedEvent<EggProducerSite, Guid>>(new EntityDeletedEvent<EggProducerSite, Guid>((Guid)eggProducerSite.Id!));

    return result;
  }
}
