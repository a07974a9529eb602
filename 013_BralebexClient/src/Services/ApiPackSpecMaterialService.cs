/*
 * Fetches pack spec material records from the server through the API client's hub. The includes
 * array and the includeDeleted flag are passed on unchanged. The class only reads, and it raises
 * no entity events.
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
    public class ApiPackSpecMaterialService : IPackSpecMaterialService
    {
        private readonly IApiClient _apiClient;
        private readonly IEntityEventStore _entityEventStore;

        public ApiPackSpecMaterialService(IApiClient apiCLient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiCLient;
            _entityEventStore = entityEventStore;
        }

        /// <summary>
        /// By default the server is asked for records without deleted ones and with no related data
        /// named for inclusion.
        /// </summary>
        public async Task<List<PackSpecMaterial>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
            => await _apiClient.Hub.PackSpecMaterial_GetAllAsync(includes, includeDeleted);
    }
}
