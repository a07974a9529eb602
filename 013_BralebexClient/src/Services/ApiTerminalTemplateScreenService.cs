/*
 * Read-only access to TerminalTemplateScreen records. The include list and deleted-record flag go
 * straight to the server hub, and its list is returned.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;

namespace Bralebex.Client.Services;

public class ApiTerminalTemplateScreenService
{
    private readonly IApiClient _apiClient;

    public ApiTerminalTemplateScreenService(IApiClient apiCLient)
    {
        _apiClient = apiCLient;
    }

    public async Task<List<TerminalTemplateScreen>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TerminalTemplateScreen_GetAllAsync(includes, includeDeleted);
    }
}
