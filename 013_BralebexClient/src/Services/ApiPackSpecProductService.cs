/*
 * Reads pack spec product records from the server through the API client's hub. It can return the
 * full list, the records for one product, or the records changed after a given time. Each method
 * passes its arguments to the matching hub call and returns that call's list. Nothing is written
 * and no events are raised.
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

namespace Bralebex.Client.Services
{
    public class ApiPackSpecProductService : IPackSpecProductService
    {
        private readonly IApiClient _apiClient;
        private readonly IEntityEventStore _entityEventStore;

        public ApiPackSpecProductService(IApiClient apiCLient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiCLient;
            _entityEventStore = entityEventStore;
        }

        public async Task<List<PackSpecProduct>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
            => await _apiClient.Hub.PackSpecProduct_GetAllAsync(includes, includeDeleted);

        public async Task<List<PackSpecProduct>> GetByProductIdAsync(Guid productId, string[]? includes = null)
            => await _apiClient.Hub.PackSpecProduct_GetByProductIdAsync(productId, includes);

        /// <summary>
        /// Used for incremental refresh: the server is asked only for records updated since
        /// dateTime, and deleted ones are requested as well when includeDeleted is true.
        /// </summary>
        public async Task<List<PackSpecProduct>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
            => await _apiClient.Hub.PackSpecProduct_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
