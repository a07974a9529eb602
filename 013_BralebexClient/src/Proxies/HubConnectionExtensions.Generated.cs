using Microsoft.AspNetCore.SignalR.Client;

namespace Bralebex.Client.Proxies;

/// <summary>
/// Provides strongly-typed <see cref="Microsoft.AspNetCore.SignalR.Client.HubConnection.InvokeAsync{TResult}(string, object?[], CancellationToken)"/>
/// invocation extensions for implementations of the <see cref="Bralebex.Core.Interfaces.IApiHub"/> hub interface.
/// </summary>
public static partial class HubConnectionExtensions
{
    private sealed partial class GeneratedIApiHub : Bralebex.Core.Interfaces.IApiHub
    {
        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Series> Series_FindByIdAsync(System.Guid id, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Series>(
                "Series_FindByIdAsync",
                arg1: id,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Series> Series_FindByCodeAsync(string code, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Series>(
                "Series_FindByCodeAsync",
                arg1: code,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.Series>> Series_GetAllAsync(string? search, Bralebex.Core.Filters.SeriesFilter filter, string[]? includes, bool includeDeleted) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.Series>>(
                "Series_GetAllAsync",
                arg1: search,
                arg2: filter,
                arg3: includes,
                arg4: includeDeleted);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.Series>> Series_GetUpdatedSinceAsync(System.DateTime dateTime, string[]? includes, bool includeDeleted) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.Series>>(
                "Series_GetUpdatedSinceAsync",
                arg1: dateTime,
                arg2: includes,
                arg3: includeDeleted);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Series>> Series_GetPaginatedAsync(int pageNumber, int pageSize, string? search, Bralebex.Core.Filters.SeriesFilter filter, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Series>>(
                "Series_GetPaginatedAsync",
                arg1: pageNumber,
                arg2: pageSize,
                arg3: search,
                arg4: filter,
                arg5: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Series> Series_GetFirstAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Series>(
                "Series_GetFirstAsync",
                arg1: orderCriteria,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Series> Series_GetLastAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Series>(
                "Series_GetLastAsync",
                arg1: orderCriteria,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Series> Series_GetNextAsync(System.Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Series>(
                "Series_GetNextAsync",
                arg1: currentId,
                arg2: orderCriteria,
                arg3: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Series> Series_GetPreviousAsync(System.Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Series>(
                "Series_GetPreviousAsync",
                arg1: currentId,
                arg2: orderCriteria,
                arg3: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Guid> Series_AddAsync(Bralebex.Core.Entities.Series series) =>
            connection.InvokeAsync<System.Guid>(
                "Series_AddAsync",
                arg1: series);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Guid> Series_UpdateAsync(Bralebex.Core.Entities.Series series) =>
            connection.InvokeAsync<System.Guid>(
                "Series_UpdateAsync",
                arg1: series);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<bool> Series_DeleteAsync(Bralebex.Core.Entities.Series series) =>
            connection.InvokeAsync<bool>(
                "Series_DeleteAsync",
                arg1: series);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.StockTrackingType> StockTrackingType_FindByIdAsync(System.Guid id, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.StockTrackingType>(
                "StockTrackingType_FindByIdAsync",
                arg1: id,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.StockTrackingType>> StockTrackingType_GetAllAsync(string[]? includes, bool includeDeleted) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.StockTrackingType>>(
                "StockTrackingType_GetAllAsync",
                arg1: includes,
                arg2: includeDeleted);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Supplier> Supplier_FindByIdAsync(System.Guid id, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Supplier>(
                "Supplier_FindByIdAsync",
                arg1: id,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Supplier> Supplier_FindByCodeAsync(string code, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Supplier>(
                "Supplier_FindByCodeAsync",
                arg1: code,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.Supplier>> Supplier_GetAllAsync(string? search, Bralebex.Core.Filters.SupplierFilter filter, string[]? includes, bool includeDeleted) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.Supplier>>(
                "Supplier_GetAllAsync",
                arg1: search,
                arg2: filter,
                arg3: includes,
                arg4: includeDeleted);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.Supplier>> Supplier_GetUpdatedSinceAsync(System.DateTime dateTime, string[]? includes, bool includeDeleted) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.Supplier>>(
                "Supplier_GetUpdatedSinceAsync",
                arg1: dateTime,
                arg2: includes,
                arg3: includeDeleted);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Supplier>> Supplier_GetPaginatedAsync(int pageNumber, int pageSize, string? search, Bralebex.Core.Filters.SupplierFilter filter, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Supplier>>(
                "Supplier_GetPaginatedAsync",
                arg1: pageNumber,
                arg2: pageSize,
                arg3: search,
                arg4: filter,
                arg5: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Supplier> Supplier_GetFirstAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Supplier>(
                "Supplier_GetFirstAsync",
                arg1: orderCriteria,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Supplier> Supplier_GetLastAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Supplier>(
                "Supplier_GetLastAsync",
                arg1: orderCriteria,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Supplier> Supplier_GetNextAsync(System.Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Supplier>(
                "Supplier_GetNextAsync",
                arg1: currentId,
                arg2: orderCriteria,
                arg3: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Supplier> Supplier_GetPreviousAsync(System.Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Supplier>(
                "Supplier_GetPreviousAsync",
                arg1: currentId,
                arg2: orderCriteria,
                arg3: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Guid> Supplier_SaveAsync(Bralebex.Core.Entities.Supplier supplier) =>
            connection.InvokeAsync<System.Guid>(
                "Supplier_SaveAsync",
                arg1: supplier);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<bool> Supplier_DeleteAsync(Bralebex.Core.Entities.Supplier supplier) =>
            connection.InvokeAsync<bool>(
                "Supplier_DeleteAsync",
                arg1: supplier);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Interfaces.SaveManyResult> Supplier_SaveManyAsync(System.Collections.Generic.List<Bralebex.Core.Entities.Supplier> suppliers) =>
            connection.InvokeAsync<Bralebex.Core.Interfaces.SaveManyResult>(
                "Supplier_SaveManyAsync",
                arg1: suppliers);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Terminal> Terminal_FindByIdAsync(System.Guid id, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Terminal>(
                "Terminal_FindByIdAsync",
                arg1: id,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Terminal> Terminal_FindByCodeAsync(string code, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Terminal>(
                "Terminal_FindByCodeAsync",
                arg1: code,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.Terminal>> Terminal_GetAllAsync(string? search, Bralebex.Core.Filters.TerminalFilter filter, string[]? includes, bool includeDeleted) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.Terminal>>(
                "Terminal_GetAllAsync",
                arg1: search,
                arg2: filter,
                arg3: includes,
                arg4: includeDeleted);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.Terminal>> Terminal_GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.Terminal>>(
                "Terminal_GetByTerminalTypeCodeAsync",
                arg1: terminalTypeCode,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.Terminal>> Terminal_GetUpdatedSinceAsync(System.DateTime dateTime, string[]? includes, bool includeDeleted) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.Terminal>>(
                "Terminal_GetUpdatedSinceAsync",
                arg1: dateTime,
                arg2: includes,
                arg3: includeDeleted);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Terminal>> Terminal_GetPaginatedAsync(int pageNumber, int pageSize, string? search, Bralebex.Core.Filters.TerminalFilter filter, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Terminal>>(
                "Terminal_GetPaginatedAsync",
                arg1: pageNumber,
                arg2: pageSize,
                arg3: search,
                arg4: filter,
                arg5: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Terminal> Terminal_GetFirstAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Terminal>(
                "Terminal_GetFirstAsync",
                arg1: orderCriteria,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Terminal> Terminal_GetLastAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Terminal>(
                "Terminal_GetLastAsync",
                arg1: orderCriteria,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Terminal> Terminal_GetNextAsync(System.Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Terminal>(
                "Terminal_GetNextAsync",
                arg1: currentId,
                arg2: orderCriteria,
                arg3: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.Terminal> Terminal_GetPreviousAsync(System.Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.Terminal>(
                "Terminal_GetPreviousAsync",
                arg1: currentId,
                arg2: orderCriteria,
                arg3: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Guid> Terminal_AddAsync(Bralebex.Core.Entities.Terminal supplier) =>
            connection.InvokeAsync<System.Guid>(
                "Terminal_AddAsync",
                arg1: supplier);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Guid> Terminal_UpdateAsync(Bralebex.Core.Entities.Terminal supplier) =>
            connection.InvokeAsync<System.Guid>(
                "Terminal_UpdateAsync",
                arg1: supplier);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<bool> Terminal_DeleteAsync(Bralebex.Core.Entities.Terminal supplier) =>
            connection.InvokeAsync<bool>(
                "Terminal_DeleteAsync",
                arg1: supplier);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<bool> PrintServer_PrintPalletLabelsAsync(System.Guid terminalId, System.Guid documentId, string printer, string reportId, int numCopies, System.Collections.Generic.List<string> handlingUnitIdentifiers) =>
            connection.InvokeAsync<bool>(
                "PrintServer_PrintPalletLabelsAsync",
                arg1: terminalId,
                arg2: documentId,
                arg3: printer,
                arg4: reportId,
                arg5: numCopies,
                arg6: handlingUnitIdentifiers);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<bool> PrintServer_PrintDocumentAsync(System.Guid terminalId, System.Guid documentId, string printer, string reportId, int numCopies) =>
            connection.InvokeAsync<bool>(
                "PrintServer_PrintDocumentAsync",
                arg1: terminalId,
                arg2: documentId,
                arg3: printer,
                arg4: reportId,
                arg5: numCopies);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<bool> PrintServer_PrintOfflinePalletLabelsAsync(System.Guid terminalId, System.Guid offlineShippingId, string printer, string reportId, int numCopies, System.Collections.Generic.List<string> ssccCodes) =>
            connection.InvokeAsync<bool>(
                "PrintServer_PrintOfflinePalletLabelsAsync",
                arg1: terminalId,
                arg2: offlineShippingId,
                arg3: printer,
                arg4: reportId,
                arg5: numCopies,
                arg6: ssccCodes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<bool> PrintServer_PrintOfflineShipmentAsync(System.Guid terminalId, System.Guid offlineShipmentId, string printer, string reportId, int numCopies) =>
            connection.InvokeAsync<bool>(
                "PrintServer_PrintOfflineShipmentAsync",
                arg1: terminalId,
                arg2: offlineShipmentId,
                arg3: printer,
                arg4: reportId,
                arg5: numCopies);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalScreen>> TerminalScreen_GetAllAsync(string[]? includes, bool includeDeleted) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalScreen>>(
                "TerminalScreen_GetAllAsync",
                arg1: includes,
                arg2: includeDeleted);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.TerminalState> TerminalState_FindByIdAsync(System.Guid id, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.TerminalState>(
                "TerminalState_FindByIdAsync",
                arg1: id,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalState>> TerminalState_GetAllAsync(string[]? includes, bool includeDeleted) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalState>>(
                "TerminalState_GetAllAsync",
                arg1: includes,
                arg2: includeDeleted);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalState>> TerminalState_GetUpdatedSinceAsync(System.DateTime dateTime, string[]? includes, bool includeDeleted) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalState>>(
                "TerminalState_GetUpdatedSinceAsync",
                arg1: dateTime,
                arg2: includes,
                arg3: includeDeleted);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Guid> TerminalState_AddAsync(Bralebex.Core.Entities.TerminalState terminalState) =>
            connection.InvokeAsync<System.Guid>(
                "TerminalState_AddAsync",
                arg1: terminalState);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Guid> TerminalState_UpdateAsync(Bralebex.Core.Entities.TerminalState terminalState) =>
            connection.InvokeAsync<System.Guid>(
                "TerminalState_UpdateAsync",
                arg1: terminalState);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalTemplate>> TerminalTemplate_GetAllAsync(string[]? includes, bool includeDeleted) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalTemplate>>(
                "TerminalTemplate_GetAllAsync",
                arg1: includes,
                arg2: includeDeleted);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalTemplate>> TerminalTemplate_GetUpdatedSinceAsync(System.DateTime dateTime, string[]? includes, bool includeDeleted) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalTemplate>>(
                "TerminalTemplate_GetUpdatedSinceAsync",
                arg1: dateTime,
                arg2: includes,
                arg3: includeDeleted);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.TerminalTemplate>> TerminalTemplate_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.TerminalTemplate>>(
                "TerminalTemplate_GetPaginatedAsync",
                arg1: pageNumber,
                arg2: pageSize,
                arg3: search,
                arg4: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.TerminalTemplate> TerminalTemplate_FindByIdAsync(System.Guid id, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.TerminalTemplate>(
                "TerminalTemplate_FindByIdAsync",
                arg1: id,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.TerminalTemplate> TerminalTemplate_GetFirstAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.TerminalTemplate>(
                "TerminalTemplate_GetFirstAsync",
                arg1: orderCriteria,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.TerminalTemplate> TerminalTemplate_GetLastAsync(System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.TerminalTemplate>(
                "TerminalTemplate_GetLastAsync",
                arg1: orderCriteria,
                arg2: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.TerminalTemplate> TerminalTemplate_GetNextAsync(System.Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.TerminalTemplate>(
                "TerminalTemplate_GetNextAsync",
                arg1: currentId,
                arg2: orderCriteria,
                arg3: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<Bralebex.Core.Entities.TerminalTemplate> TerminalTemplate_GetPreviousAsync(System.Guid currentId, System.Collections.Generic.List<Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, string[]? includes) =>
            connection.InvokeAsync<Bralebex.Core.Entities.TerminalTemplate>(
                "TerminalTemplate_GetPreviousAsync",
                arg1: currentId,
                arg2: orderCriteria,
                arg3: includes);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Guid> TerminalTemplate_AddAsync(Bralebex.Core.Entities.TerminalTemplate terminalTemplate) =>
            connection.InvokeAsync<System.Guid>(
                "TerminalTemplate_AddAsync",
                arg1: terminalTemplate);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Guid> TerminalTemplate_UpdateAsync(Bralebex.Core.Entities.TerminalTemplate terminalTemplate) =>
            connection.InvokeAsync<System.Guid>(
                "TerminalTemplate_UpdateAsync",
                arg1: terminalTemplate);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<bool> TerminalTemplate_DeleteAsync(Bralebex.Core.Entities.TerminalTemplate terminalTemplate) =>
            connection.InvokeAsync<bool>(
                "TerminalTemplate_DeleteAsync",
                arg1: terminalTemplate);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalTemplateScreen>> TerminalTemplateScreen_GetAllAsync(string[]? includes, bool includeDeleted) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalTemplateScreen>>(
                "TerminalTemplateScreen_GetAllAsync",
                arg1: includes,
                arg2: includeDeleted);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalType>> TerminalType_GetAllAsync(string[]? includes, bool includeDeleted) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalType>>(
                "TerminalType_GetAllAsync",
                arg1: includes,
                arg2: includeDeleted);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalPrinter>> TerminalPrinter_GetAllAsync(string[]? includes, bool includeDeleted) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalPrinter>>(
                "TerminalPrinter_GetAllAsync",
                arg1: includes,
                arg2: includeDeleted);

        // Invokes a hub method on the server using the specified method name.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalPrinter>> TerminalPrinter_SyncAllAsync(System.Guid terminalId, System.Collections.Generic.List<string> printers) =>
            connection.InvokeAsync<System.Collections.Generic.List<Bralebex.Core.Entities.TerminalPrinter>>(
                "TerminalPrinter_SyncAllAsync",
                arg1: terminalId,
                arg2: printers);
    }
}
