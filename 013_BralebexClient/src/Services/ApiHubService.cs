/*
 * Exposes a single hub query that returns the ids of terminals the hub reports as connected,
 * awaited and passed through unchanged.
 */
using Bralebex.Client.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bralebex.Client.Services
{
    public class ApiHubService
    {
        private readonly IApiClient _apiClient;

        public ApiHubService(IApiClient apiClient)
        {
            _apiClient = apiClient;
        }

        public async Task<List<Guid>> GetConnectedTerminalIdsAsync() => await _apiClient.Hub.Hub_GetConnectedTerminalIdsAsync();
    }
}
