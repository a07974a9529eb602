/*
 * Lets client code read and write PackSpec records by passing each call to the API client's hub.
 * Reads cover lookup by id or code, full and incremental lists, paged search, and first, last,
 * next and previous navigation. Navigation uses ordering chosen by the caller, and those criteria
 * are converted to a serializable form before sending. Each write goes to the server first. Once
 * the server call returns, a created, updated or deleted event carrying the entity's id is raised
 * in the entity event store. SaveAsync picks add or update by whether the entity already has an
 * id.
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
using System.Linq;
using System.Threading.Tasks;

namespace Bralebex.Client.Services
{
    public class ApiPackSpecService : IPackSpecService
    {
        private readonly IApiClient _apiClient;
        private readonly IEntityEventStore _entityEventStore;

        public ApiPackSpecService(IApiClient apiCLient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiCLient;
            _entityEventStore = entityEventStore;
        }

        public async Task<PackSpec?> FindByIdAsync(Guid id, string[]? includes = null)
            => await _apiClient.Hub.PackSpec_FindByIdAsync(id, includes);

        public async Task<PackSpec?> FindByCodeAsync(string code, string[]? includes = null)
            => await _apiClient.Hub.PackSpec_FindByCodeAsync(code, includes);

        public async Task<List<PackSpec>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
            => await _apiClient.Hub.PackSpec_GetAllAsync(includes, includeDeleted);

        public async Task<List<PackSpec>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
            => await _apiClient.Hub.PackSpec_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);

        /// <summary>
        /// pageNumber, pageSize and search go to the server exactly as given; no range check is
        /// made on this side.
        /// </summary>
        public async Task<PaginatedResult<PackSpec>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
            => await _apiClient.Hub.PackSpec_GetPaginatedAsync(pageNumber, pageSize, search, includes);

        /// <summary>
        /// Each OrderCriterion is mapped to a SerializableOrderCriterion so it can be sent over the
        /// hub. A null list stays null, and an empty list is sent as an empty list.
        /// </summary>
        public async Task<PackSpec?> GetFirstAsync(List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null)
            => await _apiClient.Hub.PackSpec_GetFirstAsync(orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))?.ToList(), includes);

        public async Task<PackSpec?> GetLastAsync(List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null)
            => await _apiClient.Hub.PackSpec_GetLastAsync(orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))?.ToList(), includes);

        /// <summary>
        /// Steps from the record named by currentId, using the same criteria conversion as
        /// GetFirstAsync.
        /// </summary>
        public async Task<PackSpec?> GetNextAsync(Guid currentId, List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null)
            => await _apiClient.Hub.PackSpec_GetNextAsync(currentId, orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))?.ToList(), includes);

        public async Task<PackSpec?> GetPreviousAsync(Guid currentId, List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null)
            => await _apiClient.Hub.PackSpec_GetPreviousAsync(currentId, orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))?.ToList(), includes);

        /// <summary>
        /// The created event carries the id returned by the server, not any id on the passed
        /// entity, and that same id is what the method returns.
        /// </summary>
        public async Task<Guid> AddAsync(PackSpec packSpec)
        {
            Guid id = await _apiClient.Hub.PackSpec_AddAsync(packSpec);
            _entityEventStore.Raise(new EntityCreatedEvent<PackSpec, Guid>(id));
            return id;
        }

        public async Task<Guid> UpdateAsync(PackSpec packSpec)
        {
            Guid id = await _apiClient.Hub.PackSpec_UpdateAsync(packSpec);
            _entityEventStore.Raise(new EntityUpdatedEvent<PackSpec, Guid>(id));
            return id;
        }

        /// <summary>
        /// Example: a PackSpec whose Id is null goes to AddAsync and gets the server's new id. One
        /// with an Id set goes to UpdateAsync, so each path raises its own event.
        /// </summary>
        public async Task<Guid> SaveAsync(PackSpec packSpec) =>
            packSpec.Id.HasValue ? await UpdateAsync(packSpec) : await AddAsync(packSpec);

        /// <summary>
        /// The delete event is raised only when the server returns true, and Id must be set or the
        /// Value access throws after the server call.
        /// </summary>
        public async Task<bool> DeleteAsync(PackSpec packSpec)
        {
            var response = await _apiClient.Hub.PackSpec_DeleteAsync(packSpec);
            if (response)
                _entityEventStore.Raise(new EntityDeletedEvent<PackSpec, Guid>(packSpec.Id!.Value));
            return response;
        }
    }
}
