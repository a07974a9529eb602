/*
 * Reads unit-of-measure categories from the server through the API client's hub, either all of
 * them or those updated after a given time. Arguments are passed on unchanged. Nothing is written,
 * so no event store is taken.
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
    public class ApiUOMCategoryService : IUOMCategoryService
    {
        private readonly IApiClient _apiClient;

        public ApiUOMCategoryService(IApiClient apiCLient)
        {
            _apiClient = apiCLient;
        }

        public async Task<List<UOMCategory>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
            => await _apiClient.Hub.UOMCategory_GetAllAsync(includes, includeDeleted);

        /// <summary>
        /// includeDeleted asks the incremental fetch to also return deleted categories; it defaults
        /// to false.
        /// </summary>
        public async Task<List<UOMCategory>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
            => await _apiClient.Hub.UOMCategory_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
