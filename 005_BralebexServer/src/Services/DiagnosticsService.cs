/*
 * Implements the diagnostics interface by writing to the injected logger. A performance trace
 * becomes one Information entry that lists each labelled step, and a plain entry is logged at the
 * caller's level. Both methods finish synchronously and return an already completed task.
 */
using Bralebex.Core.Interfaces;
using static Bralebex.Core.Diagnostics.PerfTrace;

namespace Bralebex.Server.Services;

/// <summary>
/// The server's diagnostics: entries and performance traces go to the server's log.
/// </summary>
public class DiagnosticsService(ILogger<DiagnosticsService> logger) : IDiagnosticsService
{
    public Task LogPerfTraceAsync(PerfTraceResult perfTraceResult)
    {
        // Each step is formatted to one decimal place, for example "load 12.3 ms", and the steps
        // are joined with ", ".
        var entries = string.Join(", ", perfTraceResult.Entries.Select(entry => $"{entry.Label} {entry.ElapsedMs:0.0} ms"));
        // Named placeholders keep Name, TraceId and TotalMs as separate structured properties
        // rather than plain text.
        logger.LogInformation("PerfTrace {Name} ({TraceId}): {TotalMs:0.0} ms [{Entries}]",
            perfTraceResult.Name, perfTraceResult.TraceId, perfTraceResult.TotalMs, entries);
        return Task.CompletedTask;
    }

    public Task LogAsync(LogLevel logLevel, Exception exception, string message)
    {
        // The message is passed as a property value, not as the template, so braces inside it are
        // not parsed as placeholders.
        logger.Log(logLevel, exception, "{Message}", message);
        return Task.CompletedTask;
    }
}
