/*
 * Provides role operations on the client by forwarding each call to the matching Role_ method on
 * the API client's hub and returning the hub's result unchanged. Most reads pass their arguments
 * straight through. The first, last, next and previous lookups first turn typed ordering criteria
 * into serializable ones the hub accepts. Writes call the hub first, and only after it returns do
 * they raise a created, updated or deleted event on the shared entity event store. SaveAsync
 * chooses between adding and updating based on whether the role already has an id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Client.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services
{
    /// <summary>
    /// API-based implementation of the Role service interface.
    /// Delegates operations to the server via SignalR hub and raises entity events on mutation.
    /// </summary>
    public class ApiRoleService : IRoleService
    {
        /// <summary>
        /// All server work in this class goes through the hub exposed by this client.
        /// </summary>
        private readonly IApiClient _apiClient;
        /// <summary>
        /// Receives change notifications after add, update and delete calls; read methods never use
        /// it.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore;

        public ApiRoleService(IApiClient apiCLient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiCLient;
            _entityEventStore = entityEventStore;
        }

        public async Task<List<Role>> GetAllAsync(string? search = null, RoleFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.Role_GetAllAsync(search, filter, includes, includeDeleted);
        }

        public async Task<List<Role>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.Role_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        }

        public async Task<Role?> FindByIdAsync(Guid id, string[]? includes = null)
        {
            return await _apiClient.Hub.Role_FindByIdAsync(id, includes);
        }

        public async Task<PaginatedResult<Role>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, RoleFilter? filter = null, string[]? includes = null)
        {
            return await _apiClient.Hub.Role_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
        }

        public async Task<Role?> GetFirstAsync(List<OrderCriterion<Role>>? orderCriteria = null, string[]? includes = null)
        {
            // Convert OrderCriterion<T> to SerializableOrderCriterion
            var serializableCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            // A null criteria list stays null and reaches the hub as null, while an empty list
            // stays empty; Select keeps the order, so criteria A then B become serializable A then
            // B and keep their priority.
            return await _apiClient.Hub.Role_GetFirstAsync(serializableCriteria, includes);
        }

        public async Task<Role?> GetLastAsync(List<OrderCriterion<Role>>? orderCriteria = null, string[]? includes = null)
        {
            // Convert OrderCriterion<T> to SerializableOrderCriterion
            var serializableCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.Role_GetLastAsync(serializableCriteria, includes);
        }

        public async Task<Role?> GetNextAsync(Guid currentId, List<OrderCriterion<Role>>? orderCriteria = null, string[]? includes = null)
        {
            // Convert OrderCriterion<T> to SerializableOrderCriterion
            var serializableCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            // Stepping uses the same conversion as the first and last lookups, so the hub receives
            // currentId together with the ordering it should step through.
            return await _apiClient.Hub.Role_GetNextAsync(currentId, serializableCriteria, includes);
        }

        public async Task<Role?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Role>>? orderCriteria = null, string[]? includes = null)
        {
            // Convert OrderCriterion<T> to SerializableOrderCriterion
            var serializableCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.Role_GetPreviousAsync(currentId, serializableCriteria, includes);
        }

        public async Task<Guid> AddAsync(Role rol)
        {
            // If the hub call throws, the exception leaves the method before Raise, so a failed
            // add raises no created event.
            var id = await _apiClient.Hub.Role_AddAsync(rol);
            // The event uses the id returned by the hub, not any value on rol.
            _entityEventStore.Raise(new EntityCreatedEvent<Role, Guid>(id));
            return id;
        }

        public async Task<Guid> UpdateAsync(Role rol)
        {
            var id = await _apiClient.Hub.Role_UpdateAsync(rol);
            // The updated event is raised only after the hub call returns, and it carries the id
            // from the hub's reply.
            _entityEventStore.Raise(new EntityUpdatedEvent<Role, Guid>(id));
            return id;
        }

        public async Task<Guid> SaveAsync(Role rol)
        {
            // A role with no Id is sent to AddAsync and gets its id from the hub; any Id value
            // goes to UpdateAsync without further checks.
            if (rol.Id == null)
            {
                return await AddAsync(rol);
            }
            return await UpdateAsync(rol);
        }

        public async Task<bool> DeleteAsync(Role rol)
        {
            // The deleted event is raised only when success is true.
            var success = await _apiClient.Hub.Role_DeleteAsync(rol);
            if (success)
                _entityEventStore.Raise(new EntityDeletedEvent<Role, Guid>(rol.Id!.Value));
            return success;
        }
    }
}
