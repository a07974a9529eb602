/*
 * Sends performance traces and log entries from the client to the API hub.
 */
using Bralebex.Client.Interfaces;
using Bralebex.Core.Diagnostics;
using Bralebex.Core.Dtos;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Microsoft.Extensions.Logging;

namespace Bralebex.Client.Services;

public class ApiDiagnosticsService : IDiagnosticsService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiDiagnosticsService(IApiClient apiCLient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiCLient;
        _entityEventStore = entityEventStore;
    }
    
    public async Task LogPerfTraceAsync(PerfTrace.PerfTraceResult perfTrace)
    {
        await _apiClient.Hub.Diagnostics_LogPerfTraceAsync(perfTrace);
    }

    public async Task LogAsync(LogLevel logLevel, Exception? exception, string message)
    {
        // The exception is converted with ExceptionDto.FromException so it can travel over the
        // hub; when no exception is given, null is sent.
        await _apiClient.Hub.Diagnostics_LogAsync(logLevel, exception == null ? null : ExceptionDto.FromException(exception), message);
    }
}
