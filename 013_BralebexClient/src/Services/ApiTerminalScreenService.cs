/*
 * Fetches terminal screens by passing the optional include paths and the deleted-records flag
 * straight to the remote hub and returning its list, with no filtering or caching here.
 */
using Bralebex.Client.Hubs;
using Bralebex.Client.Interfaces;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.ValueObjects;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

public class ApiTerminalScreenService : ITerminalScreenService
{
    readonly IApiClient _apiClient;

    public ApiTerminalScreenService(IApiClient apiCLient)
    {
        _apiClient = apiCLient;
    }

    /// <summary>
    /// Null includes are forwarded as null rather than as an empty array.
    /// </summary>
    public async Task<List<TerminalScreen>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TerminalScreen_GetAllAsync(includes, includeDeleted);
    }

}
