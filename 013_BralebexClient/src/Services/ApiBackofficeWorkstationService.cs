/*
 * Backoffice workstation lookups and saves that pass straight through to the API client's hub.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;

namespace Bralebex.Client.Services;

public class ApiBackofficeWorkstationService : IBackofficeWorkstationService
{
    private readonly IApiClient _apiClient;

    public ApiBackofficeWorkstationService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    /// <summary>
    /// The hub's task is returned without awaiting, so no extra async state machine is added and
    /// callers observe its outcome directly.
    /// </summary>
    public Task<BackofficeWorkstation> FindByIdAsync(Guid workstationId)
    {
        return _apiClient.Hub.BackofficeWorkstation_FindByIdAsync(workstationId);
    }

    /// <summary>
    /// Returns a list because the hub may report several workstations for one machine id.
    /// </summary>
    public Task<List<BackofficeWorkstation>> GetByMachineIdAsync(string machineId)
    {
        return _apiClient.Hub.BackofficeWorkstation_GetByMachineIdAsync(machineId);
    }

    public Task<List<BackofficeWorkstation>> GetAllAsync()
    {
        return _apiClient.Hub.BackofficeWorkstation_GetAllAsync();
    }

    public Task<Guid> SaveAsync(BackofficeWorkstation workstation)
    {
        return _apiClient.Hub.BackofficeWorkstation_SaveAsync(workstation);
    }
}
