/*
 * Client-side user service that forwards lookups, pin code checks and paging to User_ hub calls on
 * the API client, converting ordering criteria to SerializableOrderCriterion where a query takes
 * them. After a successful write it raises a created, updated or deleted event on the event store
 * and awaits it. As a result, each write completes only after the event store has handled its
 * event.
 */
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Client.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bralebex.Client.Services;

public class ApiUserService : IUserService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiUserService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<User>> GetAllAsync(
        string[]? includes = null,
        bool includeDeleted = false)
            => await _apiClient.Hub.User_GetAllAsync(includes, includeDeleted);

    public async Task<List<User>> GetUpdatedSinceAsync(
        DateTime dateTime,
        string[]? includes = null,
        bool includeDeleted = false)
            => await _apiClient.Hub.User_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);

    public async Task<User?> FindByIdAsync(
        Guid id,
        string[]? includes = null)
            => await _apiClient.Hub.User_FindByIdAsync(id, includes);

    public async Task<User?> FindByUsernameAsync(
        string username,
        string[]? includes = null)
            => await _apiClient.Hub.User_FindByUsernameAsync(username, includes);

    /// <summary>
    /// The pin code goes to the hub as given; any trimming or format rules are left to the server.
    /// </summary>
    public async Task<User?> FindByPinCodeAsync(
        string pinCode,
        string[]? includes = null)
            => await _apiClient.Hub.User_FindByPinCodeAsync(pinCode, includes);

    /// <summary>
    /// When no userId is given, null is sent to the hub together with the pin code.
    /// </summary>
    public async Task<bool> PinCodeExistsAsync(
        string pinCode,
        Guid? userId = null)
            => await _apiClient.Hub.User_PinCodeExistsAsync(pinCode, userId);

    /// <summary>
    /// Paging values and the search text go to the hub without checks here.
    /// </summary>
    public async Task<PaginatedResult<User>> GetPaginatedAsync(
        int pageNumber,
        int pageSize,
        string? search = null,
        string[]? includes = null)
            => await _apiClient.Hub.User_GetPaginatedAsync(pageNumber, pageSize, search, includes);

    public async Task<User?> GetFirstAsync(
        List<OrderCriterion<User>>? orderCriteria = null,
        string[]? includes = null)
    {
        // A null criteria list is forwarded as null, not as an empty list. Otherwise each
        // criterion is converted in its original order.
        var serializedCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.User_GetFirstAsync(serializedCriteria, includes);
    }

    public async Task<User?> GetLastAsync(
        List<OrderCriterion<User>>? orderCriteria = null,
        string[]? includes = null)
    {
        var serializedCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.User_GetLastAsync(serializedCriteria, includes);
    }

    /// <summary>
    /// Navigates relative to currentId using the same converted ordering; GetPreviousAsync mirrors
    /// it.
    /// </summary>
    public async Task<User?> GetNextAsync(
        Guid currentId,
        List<OrderCriterion<User>>? orderCriteria = null,
        string[]? includes = null)
    {
        var serializedCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.User_GetNextAsync(currentId, serializedCriteria, includes);
    }

    public async Task<User?> GetPreviousAsync(
        Guid currentId,
        List<OrderCriterion<User>>? orderCriteria = null,
        string[]? includes = null)
    {
        var serializedCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.User_GetPreviousAsync(currentId, serializedCriteria, includes);
    }

    public async Task<Guid> AddAsync(User user)
    {
        var id = await _apiClient.Hub.User_AddAsync(user);
        // Raise is awaited, so AddAsync returns only after the created event is handled. A failure
        // there reaches the caller even though the server has already stored the user.
        await _entityEventStore.Raise(new EntityCreatedEvent<User, Guid>(id));
        return id;
    }

    public async Task<Guid> UpdateAsync(User user)
    {
        var id = await _apiClient.Hub.User_UpdateAsync(user);
        // Awaited like the created event. The event uses the id returned by the hub, not the one
        // on the passed user.
        await _entityEventStore.Raise(new EntityUpdatedEvent<User, Guid>(id));
        return id;
    }

    /// <summary>
    /// A user with Id null is new and goes to AddAsync. For example, a user loaded from the server
    /// has an Id and goes to UpdateAsync, raising an updated event.
    /// </summary>
    public async Task<Guid> SaveAsync(User user)
        => user.Id == null
            ? await AddAsync(user)
            : await UpdateAsync(user);

    /// <summary>
    /// The deleted event is raised only when the server returns true, and listeners receive it
    /// before the caller sees the result.
    /// </summary>
    public async Task<bool> DeleteAsync(User user)
    {
        var result = await _apiClient.Hub.User_DeleteAsync(user);
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<User, Guid>(user.Id!.Value));
        return result;
    }
}
