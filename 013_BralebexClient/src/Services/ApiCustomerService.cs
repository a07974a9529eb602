/*
 * Implements the customer service on the client by forwarding each lookup, listing, paging,
 * navigation and write call to a matching Customer_ method on the API client's hub. Read calls
 * hand back the hub's result as is, after ordering criteria have been turned into their
 * serializable form. Write calls go to the hub first and then raise an entity event on the shared
 * event store. That event carries the ID the hub returned, or the entity's own ID for deletes, so
 * listeners hear of a change only after the hub call completes without throwing.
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

public class ApiCustomerService : ICustomerService
{
  /// <summary>
  /// Transport for every read and write; each method reaches the server only through its Hub.
  /// </summary>
  private readonly IApiClient _apiClient;
  /// <summary>
  /// Receives the created, updated, deleted and bulk-changed events raised after hub writes.
  /// </summary>
  private readonly IEntityEventStore _entityEventStore;

  public ApiCustomerService(IApiClient apiCLient, IEntityEventStore entityEventStore)
  {
    _apiClient = apiCLient;
    _entityEventStore = entityEventStore;
  }

  public async Task<Customer?> FindByIdAsync(Guid id, string[]? includes = null)
  {
    return await _apiClient.Hub.Customer_FindByIdAsync(id, includes);
  }

  public async Task<Customer?> FindByCodeAsync(string code, string[]? includes = null)
  {
    return await _apiClient.Hub.Customer_FindByCodeAsync(code, includes);
  }

  public async Task<Customer?> FindByVatNumberAsync(string vatNumber, string[]? includes = null)
  {
    return await _apiClient.Hub.Customer_FindByVatNumberAsync(vatNumber, includes);
  }

  public async Task<List<Customer>> GetAllAsync(string? search = null, CustomerFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
  {
    return await _apiClient.Hub.Customer_GetAllAsync(search, filter, includes, includeDeleted);
  }

  public async Task<Core.Common.PaginatedResult<Customer>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CustomerFilter? filter = null, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
  {
    // The hub methods take SerializableOrderCriterion lists, so each criterion is converted; a
    // null list stays null through ?. instead of becoming an empty list.
    var serializableCriteria = orderCriteria?
        .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
        .ToList();

    return await _apiClient.Hub.Customer_GetPaginatedAsync(pageNumber, pageSize, search, filter, serializableCriteria, includes);
  }

  public async Task<Customer?> GetFirstAsync(List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
  {
    var serializableCriteria = orderCriteria?
        .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
        .ToList();

    return await _apiClient.Hub.Customer_GetFirstAsync(serializableCriteria, includes);
  }

  public async Task<Customer?> GetLastAsync(List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
  {
    var serializableCriteria = orderCriteria?
        .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
        .ToList();

    return await _apiClient.Hub.Customer_GetLastAsync(serializableCriteria, includes);
  }

  /// <summary>
  /// Sends currentId along with the converted ordering so the neighbouring record is resolved
  /// relative to it under that same ordering.
  /// </summary>
  public async Task<Customer?> GetNextAsync(Guid currentId, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
  {
    var serializableCriteria = orderCriteria?
        .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
        .ToList();

    return await _apiClient.Hub.Customer_GetNextAsync(currentId, serializableCriteria, includes);
  }

  public async Task<Customer?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
  {
    var serializableCriteria = orderCriteria?
        .Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))
        .ToList();

    return await _apiClient.Hub.Customer_GetPreviousAsync(currentId, serializableCriteria, includes);
  }

  public async Task<Guid> AddAsync(Customer customer)
  {
    // The created event uses the ID returned by the hub, not customer.Id, which is null when this
    // is reached from SaveAsync for a new customer.
    var id = await _apiClient.Hub.Customer_AddAsync(customer);

    _entityEventStore.Raise<EntityCreatedEvent<Customer, Guid>>(new EntityCreatedEvent<Customer, Guid>(id));

    return id;
  }

  public async Task<Guid> UpdateAsync(Customer customer)
  {
    // The updated event is built from the returned ID, so it matches what the hub reports it
    // saved.
    var id = await _apiClient.Hub.Customer_UpdateAsync(customer);

    _entityEventStore.Raise<EntityUpdatedEvent<Customer, Guid>>(new EntityUpdatedEvent<Customer, Guid>(id));

    return id;
  }

  public async Task<Guid> SaveAsync(Customer customer)
  {
    // A null Id means the customer was never stored. For example, a new Customer with Id null goes
    // to AddAsync and raises a created event, while one loaded with an Id goes to UpdateAsync and
    // raises an updated event.
    if (customer.Id == null)
      return await AddAsync(customer);
    else
      return await UpdateAsync(customer);
  }

  public async Task<bool> DeleteAsync(Customer customer)
  {
    // The hub returns only a flag, so the deleted event takes the entity's own Id; when the flag
    // is false no event is raised.
    var success = await _apiClient.Hub.Customer_DeleteAsync(customer);

    if (success)
      _entityEventStore.Raise<EntityDeletedEvent<Customer, Guid>>(new EntityDeletedEvent<Customer, Guid>((Guid)customer.Id!));

    return success;
  }

  public async Task<SaveManyResult> SaveManyAsync(List<Customer> customers)
  {
    // One hub round trip for the whole list; the result separates the created IDs from the updated
    // ones. The bulk event below is raised even when both lists are empty, and deletedIds is
    // passed empty.
    var result = await _apiClient.Hub.Customer_SaveManyAsync(customers);

    // Raise a single bulk event covering all inserted + updated IDs.
    _entityEventStore.Raise<EntitiesChangedEvent<Customer, Guid>>(
        new EntitiesChangedEvent<Customer, Guid>(
            createdIds: result.CreatedIds,
            updatedIds: result.UpdatedIds,
            deletedIds: []));

    return result;
  }
}
