/*
 * Hands out lot, SSCC and LPN sequence numbers by forwarding each request to the remote hub
 * reached through the API client and returning the long it answers with. No numbering happens
 * locally, so each number comes from an awaited round trip to the hub.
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

public class ApiSequenceCounterService : ISequenceCounterService
{
    readonly IApiClient _apiClient;
    readonly IEntityEventStore _entityEventStore;

    public ApiSequenceCounterService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }

    /// <summary>
    /// The production date is passed through unchanged, and how it shapes the lot number is decided
    /// by the hub.
    /// </summary>
    public async Task<long> AllocateNextLotNumberAsync(DateTime productionDate)
    {
        return await _apiClient.Hub.SequenceCounter_AllocateNextLotNumberAsync(productionDate);
    }

    public async Task<long> AllocateNextSsccNumberAsync(string gs1Prefix, int extensionDigit)
    {
        return await _apiClient.Hub.SequenceCounter_GetNextSsccNumberAsync(gs1Prefix, extensionDigit);
    }

    public async Task<long> AllocateNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date)
    {
        return await _apiClient.Hub.SequenceCounter_GetNextLpnNumberAsync(series, destinationLocation, date);
    }
}
