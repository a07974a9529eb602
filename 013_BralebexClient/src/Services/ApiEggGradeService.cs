/*
 * Fetches egg grades by passing includes and the deleted flag to the hub's matching call and
 * returning its list unchanged; nothing is cached or raised.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

public class ApiEggGradeService : IEggGradeService
{
    private readonly IApiClient _apiClient;

    public ApiEggGradeService(IApiClient apiCLient)
    {
        _apiClient = apiCLient;
    }

    public async Task<List<EggGrade>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGrade_GetAllAsync(includes, includeDeleted);
    }
}
