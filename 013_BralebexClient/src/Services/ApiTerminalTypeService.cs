/*
 * Read-only TerminalType service that implements ITerminalTypeService by forwarding GetAllAsync,
 * with its include list and deleted-record flag, to the server hub and returning the hub's list.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

public class ApiTerminalTypeService : ITerminalTypeService
{
    private readonly IApiClient _apiClient;

    public ApiTerminalTypeService(IApiClient apiCLient)
    {
        _apiClient = apiCLient;
    }

    #region ITerminalTypeService


    public async Task<List<TerminalType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TerminalType_GetAllAsync(includes, includeDeleted);
    }

    #endregion
}
