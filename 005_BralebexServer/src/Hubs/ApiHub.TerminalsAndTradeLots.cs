/*
 * Exposes terminals, terminal states, templates, screens, types, printers, trade lots and UOM
 * records as SignalR hub methods. Nearly every method awaits the matching injected service and
 * returns its result unchanged. The first/last/next/previous methods first turn client-sent order
 * criteria into typed criteria for the entity. Adds, updates, saves and successful deletes of
 * terminals, templates and trade lots then notify the other connected clients through
 * Clients.Others, without waiting for delivery. The PrintServer methods look up a terminal id in
 * the shared _terminalConnections map, call one print method on that terminal's connection, and
 * wait for its boolean reply; a missing entry or any exception gives false.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Filters;
using Bralebex.Core.ValueObjects;
using Microsoft.AspNetCore.SignalR;
using Nerdbank.MessagePack.SignalR;
using PolyType;

namespace Bralebex.Server.Hubs;

public partial class ApiHub : Hub<IApiHubClient>, IApiHub
{
    /// <summary>
    /// Passes the timestamp, include paths and deleted flag straight to the terminal service, which
    /// alone decides which rows count as updated since that moment.
    /// </summary>
    public async Task<List<Terminal>> Terminal_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _terminalService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// Page number, page size, search text and TerminalFilter are forwarded unchanged, so range
    /// checks and empty-page behaviour belong to the service.
    /// </summary>
    public async Task<PaginatedResult<Terminal>> Terminal_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, TerminalFilter? filter = null, string[]? includes = null)
    {
        var result = await _terminalService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
        return result;
    }

    public async Task<Terminal> Terminal_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        // A null list stays null through the ?. chain, so the service gets null rather than an
        // empty list. Otherwise each entry becomes a typed order criterion for Terminal, in the
        // same order; for example, two criteria sent by the client become a two-element list.
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Terminal>(soc)).ToList();
        var result = await _terminalService.GetFirstAsync(orderCriteria, includes);
        return result;
    }

    public async Task<Terminal> Terminal_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        // Same criteria conversion as Terminal_GetFirstAsync, so first and last are judged by the
        // same ordering when the client sends the same list.
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Terminal>(soc)).ToList();
        var result = await _terminalService.GetLastAsync(orderCriteria, includes);
        return result;
    }

    public async Task<Terminal> Terminal_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        // currentId names the terminal to step from; the converted criteria define the ordering in
        // which the service looks for the next one.
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Terminal>(soc)).ToList();
        var result = await _terminalService.GetNextAsync(currentId, orderCriteria, includes);
        return result;
    }

    public async Task<Terminal> Terminal_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        // Mirrors Terminal_GetNextAsync with the same currentId and criteria handling, asking the
        // service for the preceding terminal instead.
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Terminal>(soc)).ToList();
        var result = await _terminalService.GetPreviousAsync(currentId, orderCriteria, includes);
        return result;
    }

    public async Task<Guid> Terminal_AddAsync(Terminal terminal)
    {
        var result = await _terminalService.AddAsync(terminal);
        // The Created message carries the Guid the service returned and goes to every client
        // except the caller. The task is discarded, so the caller's reply does not wait for the
        // broadcast, and an error in sending it is not observed here.
        _ = Clients.Others.Terminal_Created(result);
        return result;
    }

    public async Task<Guid> Terminal_UpdateAsync(Terminal terminal)
    {
        var result = await _terminalService.UpdateAsync(terminal);
        // Listeners get only the Guid returned by the service, not the updated terminal, so they
        // have to fetch it again to see its new values.
        _ = Clients.Others.Terminal_Updated(result);
        return result;
    }

    /// <summary>
    /// The Deleted notification is sent with the entity's own id only when the service returned
    /// true, so other clients hear only of deletes that happened. Id must be set: a null Id
    /// throws at Value after the delete has already run.
    /// </summary>
    public async Task<bool> Terminal_DeleteAsync(Terminal terminal)
    {
        var result = await _terminalService.DeleteAsync(terminal);
        if (result)
            _ = Clients.Others.Terminal_Deleted(terminal.Id!.Value);
        return result;
    }

    /// <summary>
    /// Sends the print request to a single terminal's connection instead of broadcasting it.
    /// Because the server awaits a value returned by the client, this call finishes only when that
    /// terminal answers or the invocation throws.
    /// </summary>
    public async Task<bool> PrintServer_PrintPalletLabelsAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers = null)
    {
        // Look up the terminal's connection ID
        if (!_terminalConnections.TryGetValue(terminalId, out var connectionId)) 
        {
            // A terminal id with no entry in _terminalConnections gives false at once, and no
            // client is contacted.
            Console.WriteLine("PrintServer_PrintPalletLabelsAsync - Terminal connection not found");
            return false;
        }
            

        // Get the client for the terminal
        var client = Clients.Client(connectionId);
        if (client == null) 
        {
            Console.WriteLine("PrintServer_PrintPalletLabelsAsync - Client is null");
            return false;
        }
            

        // Call the print-server method
        try
        {
            // handlingUnitIdentifiers is passed on exactly as received, null included; what a null
            // list means for which labels get printed is up to the terminal client.
            var result = await client.Terminal_PrintPalletLabelsAsync(documentId, printer, reportId, numCopies, handlingUnitIdentifiers);
            return result;
        }
        catch (Exception ex)
        {
            // Any exception from the client call is logged by its message only and turned into
            // false. A false result therefore cannot tell a failed print apart from a terminal
            // that was never found.
            Console.WriteLine($"Terminal_PrintLabelsAsync - Exception: {ex.Message}");
            return false;
        }
    }

    /// <summary>
    /// Uses the same lookup and error handling as PrintServer_PrintPalletLabelsAsync, but asks the
    /// terminal to print a whole document with numCopies copies and takes no identifier list.
    /// </summary>
    public async Task<bool> PrintServer_PrintDocumentAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies)
    {
        // Look up the terminal's connection ID
        if (!_terminalConnections.TryGetValue(terminalId, out var connectionId))
        {
            Console.WriteLine("PrintServer_PrintDocumentAsync - Terminal connection not found");
            return false;
        }
            

        // Get the client for the terminal
        var client = Clients.Client(connectionId);
        if (client == null)
        {
            Console.WriteLine("PrintServer_PrintDocumentAsync - Client is null");
            return false;
        }

        // This log line is written just before the client call, so it shows that lookup succeeded
        // even if the print call later fails.
        Console.WriteLine("PrintServer_PrintDocumentAsync - Calling Terminal_PrintDocumentAsync in client");

        // Call the print-server method
        try
        {
            var result = await client.Terminal_PrintDocumentAsync(documentId, printer, reportId, numCopies);
            return result;
        }
        catch (Exception ex)
        {
            Console.WriteLine($"PrintServer_PrintDocumentAsync - Exception: {ex.Message}");
            return false;
        }
    }

    /// <summary>
    /// Offline counterpart of the pallet label call: the job is identified by offlineShippingId and
    /// optional ssccCodes instead of a document and handling units.
    /// </summary>
    public async Task<bool> PrintServer_PrintOfflinePalletLabelsAsync(Guid terminalId, Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes = null)
    {
        // Look up the terminal's connection ID
        if (!_terminalConnections.TryGetValue(terminalId, out var connectionId))
        {
            Console.WriteLine("PrintServer_PrintOfflinePalletLabelsAsync - Terminal connection not found");
            return false;
        }
            

        // Get the client for the terminal
        var client = Clients.Client(connectionId);
        if (client == null)
        {
            Console.WriteLine("PrintServer_PrintOfflinePalletLabelsAsync - Client is null");
            return false;
        }
            

        // Call the print-server method
        try
        {
            var result = await client.Terminal_PrintOfflinePalletLabelsAsync(offlineShippingId, printer, reportId, numCopies, ssccCodes);
            // Unlike the online pallet method, the terminal's reply is logged before it is
            // returned, so true and false replies both show in the console.
            Console.WriteLine($"Terminal_PrintOfflinePalletLabelsAsync - result: {result}");
            return result;
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Terminal_PrintOfflinePalletLabelsAsync - Exception: {ex.Message}");
            return false;
        }
    }

    /// <summary>
    /// Same routing as the other print methods, keyed by offlineShipmentId and with no identifier
    /// list. The terminal's reply is logged on success, and exceptions are reported as false.
    /// </summary>
    public async Task<bool> PrintServer_PrintOfflineShipmentAsync(Guid terminalId, Guid offlineShipmentId, string printer, string reportId, int numCopies)
    {
        // Look up the terminal's connection ID
        if (!_terminalConnections.TryGetValue(terminalId, out var connectionId))
        {
            Console.WriteLine("PrintServer_PrintOfflineShipmentAsync - Terminal connection not found");
            return false;
        }


        // Get the client for the terminal
        var client = Clients.Client(connectionId);
        if (client == null)
        {
            Console.WriteLine("PrintServer_PrintOfflineShipmentAsync - Client is null");
            return false;
        }

        Console.WriteLine("PrintServer_PrintOfflineShipmentAsync - Calling Terminal_PrintDocumentAsync in client");

        // Call the print-server method
        try
        {
            
            // The client's boolean is returned as is, so false here means the terminal itself
            // reported failure rather than a lookup miss.
            var result = await client.Terminal_PrintOfflineShipmentAsync(offlineShipmentId, printer, reportId, numCopies);
            Console.WriteLine($"PrintServer_PrintOfflineShipmentAsync - result: {result}");
            return result;
        }
        catch (Exception ex)
        {
            Console.WriteLine($"PrintServer_PrintOfflineShipmentAsync - Exception: {ex.Message}");
            return false;
        }
    }

    /// <summary>
    /// Read-only listing with no paging or search; include paths and the deleted flag go straight
    /// to the screen service.
    /// </summary>
    public async Task<List<TerminalScreen>> TerminalScreen_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _terminalScreenService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// Looks up a single state by Guid; the declared return type is not nullable, but any not-found
    /// handling is left to the service.
    /// </summary>
    public async Task<TerminalState> TerminalState_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var result = await _terminalStateService.FindByIdAsync(id, includes);
        return result;
    }

    public async Task<List<TerminalState>> TerminalState_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _terminalStateService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    public async Task<List<TerminalState>> TerminalState_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _terminalStateService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// Unlike terminals and templates, adding a terminal state sends no message to other clients;
    /// the caller only gets back the Guid.
    /// </summary>
    public async Task<Guid> TerminalState_AddAsync(TerminalState terminalState)
    {
        var result = await _terminalStateService.AddAsync(terminalState);
        return result;
    }

    /// <summary>
    /// As with adding, an updated terminal state is not broadcast, so other clients learn of it
    /// only by polling, for example through TerminalState_GetUpdatedSinceAsync.
    /// </summary>
    public async Task<Guid> TerminalState_UpdateAsync(TerminalState terminalState)
    {
        var result = await _terminalStateService.UpdateAsync(terminalState);
        return result;
    }

    public async Task<List<TerminalTemplate>> TerminalTemplate_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _terminalTemplateService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    public async Task<List<TerminalTemplate>> TerminalTemplate_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _terminalTemplateService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// Unlike Terminal_GetPaginatedAsync, this takes no filter object; only page, size, search and
    /// include paths are forwarded.
    /// </summary>
    public async Task<PaginatedResult<TerminalTemplate>> TerminalTemplate_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        var result = await _terminalTemplateService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
        return result;
    }

    public async Task<TerminalTemplate> TerminalTemplate_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var result = await _terminalTemplateService.FindByIdAsync(id, includes);
        return result;
    }

    public async Task<TerminalTemplate> TerminalTemplate_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        // Converts the criteria for TerminalTemplate instead of Terminal; null again stays null,
        // and each entry maps one to one in the same order.
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<TerminalTemplate>(soc)).ToList();
        var result = await _terminalTemplateService.GetFirstAsync(orderCriteria, includes);
        return result;
    }

    public async Task<TerminalTemplate> TerminalTemplate_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<TerminalTemplate>(soc)).ToList();
        var result = await _terminalTemplateService.GetLastAsync(orderCriteria, includes);
        return result;
    }

    public async Task<TerminalTemplate> TerminalTemplate_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<TerminalTemplate>(soc)).ToList();
        // currentId is the template to step from; ordering comes from the converted criteria, as
        // in the terminal navigation methods.
        var result = await _terminalTemplateService.GetNextAsync(currentId, orderCriteria, includes);
        return result;
    }

    public async Task<TerminalTemplate> TerminalTemplate_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<TerminalTemplate>(soc)).ToList();
        var result = await _terminalTemplateService.GetPreviousAsync(currentId, orderCriteria, includes);
        return result;
    }

    public async Task<Guid> TerminalTemplate_AddAsync(TerminalTemplate terminalTemplate)
    {
        var result = await _terminalTemplateService.AddAsync(terminalTemplate);
        // Other clients get the new template's Guid; the send is started but not awaited.
        _ = Clients.Others.TerminalTemplate_Created(result);
        return result;
    }

    public async Task<Guid> TerminalTemplate_UpdateAsync(TerminalTemplate terminalTemplate)
    {
        var result = await _terminalTemplateService.UpdateAsync(terminalTemplate);
        // The Updated message carries only the Guid returned by the service, the same way terminal
        // updates are reported.
        _ = Clients.Others.TerminalTemplate_Updated(result);
        return result;
    }

    /// <summary>
    /// As with terminals, the deletion notice goes out only when the result is true, and a template
    /// without an Id throws after the delete.
    /// </summary>
    public async Task<bool> TerminalTemplate_DeleteAsync(TerminalTemplate terminalTemplate)
    {
        var result = await _terminalTemplateService.DeleteAsync(terminalTemplate);
        if (result)
            _ = Clients.Others.TerminalTemplate_Deleted(terminalTemplate.Id!.Value);
        return result;
    }

    public async Task<List<TerminalTemplateScreen>> TerminalTemplateScreen_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _terminalTemplateScreenService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    public async Task<List<TerminalType>> TerminalType_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _terminalTypeService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    public async Task<List<TerminalPrinter>> TerminalPrinter_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _terminalPrinterService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// Sends the terminal id and the printer names the caller lists to the printer service, and
    /// returns the resulting records. How existing entries are matched, added or removed is decided
    /// inside SyncAllAsync.
    /// </summary>
    public async Task<List<TerminalPrinter>> TerminalPrinter_SyncAllAsync(Guid terminalId, List<string> printers)
    {
        var result = await _terminalPrinterService.SyncAllAsync(terminalId, printers);
        return result;
    }

    public async Task<List<TradeLot>> TradeLot_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _tradeLotService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    public async Task<PaginatedResult<TradeLot>> TradeLot_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        var result = await _tradeLotService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
        return result;
    }

    public async Task<TradeLot> TradeLot_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var result = await _tradeLotService.FindByIdAsync(id, includes);
        return result;
    }

    /// <summary>
    /// Looks up by code string instead of Guid; any matching rules, such as case handling, live in
    /// the service.
    /// </summary>
    public async Task<TradeLot> TradeLot_FindByCodeAsync(string code, string[]? includes = null)
    {
        var result = await _tradeLotService.FindByCodeAsync(code, includes);
        return result;
    }

    public async Task<Guid> TradeLot_SaveAsync(TradeLot tradeLot)
    {
        // isNew is captured before the save, so Created or Updated depends on what the client
        // sent. For example, a lot arriving with a null Id is announced as Created with the
        // returned Guid, whatever SaveAsync does to the object.
        var isNew = tradeLot.Id is null;
        var result = await _tradeLotService.SaveAsync(tradeLot);
        // One save method covers both cases, so this branch is the only place that decides which
        // of the two messages other clients receive.
        if (isNew)
            _ = Clients.Others.TradeLot_Created(result);
        else
            _ = Clients.Others.TradeLot_Updated(result);
        return result;
    }

    /// <summary>
    /// Declared as UOM?, so a missing id can come back as null; the FindById methods above declare
    /// non-nullable types.
    /// </summary>
    public async Task<UOM?> UOM_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var result = await _uomService.FindByIdAsync(id, includes);
        return result;
    }

    /// <summary>
    /// This is the only GetAll here that also takes search text and a filter; both are forwarded
    /// along with include paths and the deleted flag.
    /// </summary>
    public async Task<List<UOM>> UOM_GetAllAsync(string? search = null, UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _uomService.GetAllAsync(search, filter, includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// Combines the timestamp with an optional UomFilter, so a client can sync only the UOM rows
    /// that both changed and pass the filter.
    /// </summary>
    public async Task<List<UOM>> UOM_GetUpdatedSinceAsync(DateTime dateTime, UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _uomService.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
        return result;
    }
}
