/*
 * Passes reads and updates of the single company record straight through to the API hub, with no
 * caching and no change events raised.
 */
using System;
using System.Threading.Tasks;
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

public class ApiCompanyService : ICompanyService
{
    private readonly IApiClient _apiClient;

    public ApiCompanyService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<Company?> GetAsync()
    {
        return await _apiClient.Hub.Company_GetAsync();
    }

    public async Task<Guid> UpdateAsync(Company company)
    {
        return await _apiClient.Hub.Company_UpdateAsync(company);
    }
}
