/*
 * Forwards a JalmeRel packaging print settings update request to the hub and returns the hub's
 * result unchanged. The event store is injected and held, but this class raises no event.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using System.Threading.Tasks;

namespace Bralebex.Client.Services;

public class ApiJalmeRelService : IJalmeRelService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiJalmeRelService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    public async Task<JalmeRelPackagingPrintSettingsUpdateResult> UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request)
        => await _apiClient.Hub.JalmeRel_UpdatePackagingPrintSettingsAsync(request);
}
