/*
 * Provides series operations on the client by forwarding each call to the matching Series_ method
 * on the API client's hub and returning the hub's result as is. Besides the role-style lookups, it
 * offers a lookup by code. Ordered first, last, next and previous lookups convert their typed
 * criteria before sending them. Add and update raise their events only after the hub returns an
 * id, and delete raises its event only when the hub reports success, so subscribers to the entity
 * event store hear of changes only after the hub call has returned.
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
    /// API-based implementation of the Series service interface.
    /// Delegates operations to the server via SignalR hub and raises entity events on mutation.
    /// </summary>
    public class ApiSeriesService : ISeriesService
    {
        /// <summary>
        /// Every method reaches the server only through this client's hub.
        /// </summary>
        private readonly IApiClient _apiClient;
        /// <summary>
        /// Shared event store that gets created, updated and deleted notifications for series;
        /// lookups leave it untouched.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore;

        public ApiSeriesService(IApiClient apiCLient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiCLient;
            _entityEventStore = entityEventStore;
        }

        public async Task<Series?> FindByIdAsync(Guid id, string[]? includes = null)
        {
            return await _apiClient.Hub.Series_FindByIdAsync(id, includes);
        }

        public async Task<Series?> FindByCodeAsync(string code, string[]? includes = null)
        {
            // The code string goes to the hub exactly as given, with no trimming or null check
            // here.
            return await _apiClient.Hub.Series_FindByCodeAsync(code, includes);
        }

        public async Task<List<Series>> GetAllAsync(string? search = null, SeriesFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.Series_GetAllAsync(search, filter, includes, includeDeleted);
        }

        public async Task<List<Series>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            // Only the timestamp and the options are sent; any comparison against dateTime happens
            // on the server side.
            return await _apiClient.Hub.Series_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        }

        public async Task<PaginatedResult<Series>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, SeriesFilter? filter = null, string[]? includes = null)
        {
            return await _apiClient.Hub.Series_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
        }

        public async Task<Series?> GetFirstAsync(List<OrderCriterion<Series>>? orderCriteria = null, string[]? includes = null)
        {
            // Convert OrderCriterion<T> to SerializableOrderCriterion
            var serializableCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            // A null criteria list is passed on as null, so the hub applies whatever default
            // ordering it uses; three criteria become three serializable criteria in the same
            // order.
            return await _apiClient.Hub.Series_GetFirstAsync(serializableCriteria, includes);
        }

        public async Task<Series?> GetLastAsync(List<OrderCriterion<Series>>? orderCriteria = null, string[]? includes = null)
        {
            // Convert OrderCriterion<T> to SerializableOrderCriterion
            var serializableCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.Series_GetLastAsync(serializableCriteria, includes);
        }

        public async Task<Series?> GetNextAsync(Guid currentId, List<OrderCriterion<Series>>? orderCriteria = null, string[]? includes = null)
        {
            // Convert OrderCriterion<T> to SerializableOrderCriterion
            var serializableCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            // currentId is sent along with the converted ordering, so the step is taken in the
            // order described by these criteria.
            return await _apiClient.Hub.Series_GetNextAsync(currentId, serializableCriteria, includes);
        }

        public async Task<Series?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Series>>? orderCriteria = null, string[]? includes = null)
        {
            // Convert OrderCriterion<T> to SerializableOrderCriterion
            var serializableCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            return await _apiClient.Hub.Series_GetPreviousAsync(currentId, serializableCriteria, includes);
        }

        public async Task<Guid> AddAsync(Series series)
        {
            // An exception from the hub ends the method here, so no created event is raised for a
            // series that was not added.
            var id = await _apiClient.Hub.Series_AddAsync(series);
            // Subscribers are given the id from the hub's reply, not the Id on the series object
            // that was passed in.
            _entityEventStore.Raise(new EntityCreatedEvent<Series, Guid>(id));
            return id;
        }

        public async Task<Guid> UpdateAsync(Series series)
        {
            var id = await _apiClient.Hub.Series_UpdateAsync(series);
            // Raised only once the hub has returned; the event carries the returned id.
            _entityEventStore.Raise(new EntityUpdatedEvent<Series, Guid>(id));
            return id;
        }

        public async Task<Guid> SaveAsync(Series series)
        {
            // A null Id means the series is new and goes to AddAsync; any Id value goes to
            // UpdateAsync, so this method raises exactly one created or updated event.
            if (series.Id == null)
            {
                return await AddAsync(series);
            }
            return await UpdateAsync(series);
        }

        public async Task<bool> DeleteAsync(Series series)
        {
            // The deleted event is raised only when success is true.
            var success = await _apiClient.Hub.Series_DeleteAsync(series);
            if (success)
                _entityEventStore.Raise(new EntityDeletedEvent<Series, Guid>(series.Id!.Value));
            return success;
        }
    }
}
