/*
 * Backoffice configuration access that forwards each call unchanged to the API client's hub and
 * returns the hub's result.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

public class ApiBackofficeConfigurationService : IBackofficeConfigurationService
{
    private readonly IApiClient _apiClient;
    
    public ApiBackofficeConfigurationService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }
    
    /// <summary>
    /// The includes array is passed through as given, and null is allowed.
    /// </summary>
    public async Task<BackofficeConfiguration> GetAsync(string[]? includes = null)
    { 
        return await _apiClient.Hub.BackofficeConfiguration_GetAsync(includes);
    }

    public async Task<Guid> UpdateAsync(BackofficeConfiguration configuration)
    {
        return await _apiClient.Hub.BackofficeConfiguration_UpdateAsync(configuration);
    }

    /// <summary>
    /// A null result means the hub returned no default series for that document type.
    /// </summary>
    public async Task<Series?> GetDefaultSeriesAsync(Guid documentTypeId)
    {
        return await _apiClient.Hub.BackofficeConfiguration_GetDefaultSeriesAsync( documentTypeId);
    }
}
