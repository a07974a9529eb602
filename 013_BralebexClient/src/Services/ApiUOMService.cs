/*
 * Lets client code read and write units of measure by passing each call to the API client's hub.
 * Most reads also take a UomFilter, which is sent along with search text, includes, and ordering
 * criteria converted to a serializable form. GetSystemBaseUnitAsync is the one read resolved on
 * the client, by scanning the full list. Writes await the server, then raise a created, updated or
 * deleted event carrying the entity's id in the entity event store. SaveAsync routes to add or
 * update by whether the id is set.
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
    public class ApiUOMService : IUOMService
    {
        private readonly IApiClient _apiClient;
        private readonly IEntityEventStore _entityEventStore;

        public ApiUOMService(IApiClient apiCLient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiCLient;
            _entityEventStore = entityEventStore;
        }

        public async Task<UOM?> FindByIdAsync(Guid id, string[]? includes = null)
            => await _apiClient.Hub.UOM_FindByIdAsync(id, includes);
        
        /// <summary>
        /// search and filter are both passed to the server call, and either may be null.
        /// </summary>
        public async Task<List<UOM>> GetAllAsync(string? search = null, UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
            => await _apiClient.Hub.UOM_GetAllAsync(search, filter, includes, includeDeleted);

        public async Task<List<UOM>> GetUpdatedSinceAsync(DateTime dateTime, UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
            => await _apiClient.Hub.UOM_GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);

        public async Task<PaginatedResult<UOM>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, UomFilter? filter = null, string[]? includes = null)
            => await _apiClient.Hub.UOM_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);

        /// <summary>
        /// Fetches all units with default arguments (no search, filter, includes or deleted ones
        /// requested) and returns the first with IsSystemBaseUnit set. First throws
        /// InvalidOperationException when none is flagged; if several are flagged, list order
        /// decides.
        /// </summary>
        public async Task<UOM> GetSystemBaseUnitAsync(string[]? includes = null)
            => (await GetAllAsync()).First((u) => u.IsSystemBaseUnit);

        /// <summary>
        /// The filter and the converted ordering criteria are both sent; a null criteria list stays
        /// null.
        /// </summary>
        public async Task<UOM?> GetFirstAsync(UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null)
            => await _apiClient.Hub.UOM_GetFirstAsync(filter, orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))?.ToList(), includes);

        public async Task<UOM?> GetLastAsync(UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null)
            => await _apiClient.Hub.UOM_GetLastAsync(filter, orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))?.ToList(), includes);

        /// <summary>
        /// Steps from currentId under the same filter and criteria handling as GetFirstAsync.
        /// </summary>
        public async Task<UOM?> GetNextAsync(Guid currentId, UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null)
            => await _apiClient.Hub.UOM_GetNextAsync(currentId, filter, orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))?.ToList(), includes);

        public async Task<UOM?> GetPreviousAsync(Guid currentId, UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null)
            => await _apiClient.Hub.UOM_GetPreviousAsync(currentId, filter, orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc))?.ToList(), includes);

        /// <summary>
        /// The created event and the return value both use the id the server assigns.
        /// </summary>
        public async Task<Guid> AddAsync(UOM uom)
        {
            Guid id = await _apiClient.Hub.UOM_AddAsync(uom);
            _entityEventStore.Raise(new EntityCreatedEvent<UOM, Guid>(id));
            return id;
        }

        /// <summary>
        /// Returns the server's id for the updated unit, and that same id goes into the updated
        /// event.
        /// </summary>
        public async Task<Guid> UpdateAsync(UOM uom)
        {
            Guid id = await _apiClient.Hub.UOM_UpdateAsync(uom);
            _entityEventStore.Raise(new EntityUpdatedEvent<UOM, Guid>(id));
            return id;
        }

        /// <summary>
        /// The event fires only when the server answers true; uom.Id must be set, or the forced
        /// Value access throws after the delete has been sent.
        /// </summary>
        public async Task<bool> DeleteAsync(UOM uom)
        {
            var response = await _apiClient.Hub.UOM_DeleteAsync(uom);
            if (response)
                _entityEventStore.Raise(new EntityDeletedEvent<UOM, Guid>(uom.Id!.Value));
            return response;
        }
        
        /// <summary>
        /// Example: a UOM with Id unset is added and its new id returned. With Id set it is updated
        /// instead, raising the updated event.
        /// </summary>
        public async Task<Guid> SaveAsync(UOM uom) 
            => uom.Id.HasValue ? await UpdateAsync(uom) : await AddAsync(uom);

    }
}
