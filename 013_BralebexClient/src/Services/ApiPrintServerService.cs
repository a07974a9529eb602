/*
 * Sends print requests for a terminal to the hub's print server. It prints pallet labels and
 * documents for stored documents, and pallet labels and shipments for offline shipping records.
 * Each method returns the hub's bool answer unchanged.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;

namespace Bralebex.Client.Services;

public class ApiPrintServerService
{
    private readonly IApiClient _apiClient;

    public ApiPrintServerService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
    }

    public async Task<bool> PrintPalletLabelsAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers = null)
    {
        // A null handling-unit identifier list is forwarded as null; what that selects is left to
        // the hub.
        return await _apiClient.Hub.PrintServer_PrintPalletLabelsAsync(terminalId, documentId, printer, reportId, numCopies, handlingUnitIdentifiers);
    }

    public async Task<bool> PrintDocumentAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies)
    {
        return await _apiClient.Hub.PrintServer_PrintDocumentAsync(terminalId, documentId, printer, reportId, numCopies);
    }

    public async Task<bool> PrintOfflinePalletLabelsAsync(Guid terminalId, Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes = null)
    {
        // Same shape as PrintPalletLabelsAsync, but keyed by an offline shipping id and taking
        // SSCC codes instead of handling-unit identifiers.
        return await _apiClient.Hub.PrintServer_PrintOfflinePalletLabelsAsync(terminalId, offlineShippingId, printer, reportId, numCopies, ssccCodes);
    }

    public async Task<bool> PrintOfflineShipmentAsync(Guid terminalId, Guid offlineShipmentId, string printer, string reportId, int numCopies)
    {
        return await _apiClient.Hub.PrintServer_PrintOfflineShipmentAsync(terminalId, offlineShipmentId, printer, reportId, numCopies);
    }
}
