/*
 * Forwards bill-of-materials reads and writes to the hub on the shared API client, awaiting each
 * call and returning its result unchanged. Adding, updating and deleting raise no entity events.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

public class ApiBOMService : IBOMService
{
    /// <summary>
    /// Hub connection for every method, set once in the constructor and never replaced.
    /// </summary>
    private readonly IApiClient _apiClient;

    public ApiBOMService(IApiClient apiCLient)
    {
        _apiClient = apiCLient;
    }

    /// <summary>
    /// The nullable result is passed on exactly as the hub returned it, and includes is forwarded
    /// untouched.
    /// </summary>
    public async Task<BOM?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.BOM_FindByIdAsync(id, includes);
    }

    public async Task<List<BOM>?> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.BOM_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<BOM>?> GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        return await _apiClient.Hub.BOM_GetByProductIdAsync(productId, includes);
    }

    public async Task<Guid> AddAsync(BOM bom)
    {
        return await _apiClient.Hub.BOM_AddAsync(bom);
    }

    public async Task<Guid> UpdateAsync(BOM bom)
    {
        return await _apiClient.Hub.BOM_UpdateAsync(bom);
    }

    public async Task<bool> DeleteAsync(BOM bom)
    {
        return await _apiClient.Hub.BOM_DeleteAsync(bom);
    }
}
