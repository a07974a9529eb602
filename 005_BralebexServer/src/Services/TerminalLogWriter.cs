/*
 * Writes entries that terminals send into a separate Serilog file logger for each terminal code,
 * with each file rolling daily in that code's folder. A logger is created on the first entry for a
 * code and then reused from a concurrent map. The map ignores case, so "T1" and "t1" share one
 * folder. Dispose closes every logger created so far.
 */
using System.Collections.Concurrent;
using Bralebex.Core.Interfaces;
using Bralebex.Server.Interfaces;
using Serilog;
using Serilog.Events;

namespace Bralebex.Server.Services;

/// <summary>
/// Writes the log entries that terminals send to the server, one daily file per terminal code in
/// <c>TerminalLogsDirectory/{terminalCode}</c>.
/// </summary>
public sealed class TerminalLogWriter(IAppHelperService appHelperService) : ITerminalLogWriter, IDisposable
{
    private readonly ConcurrentDictionary<string, Serilog.Core.Logger> _loggers = new(StringComparer.OrdinalIgnoreCase);

    public void Log(string terminalCode, LogLevel logLevel, Exception? exception, string message)
    {
        // The folder name comes from ToFileName, and "log-.txt" gets the date inserted by
        // Serilog's daily rolling.
        var logger = _loggers.GetOrAdd(terminalCode, code => new LoggerConfiguration()
            .MinimumLevel.Verbose()
            .WriteTo.File(Path.Join(appHelperService.TerminalLogsDirectory, ToFileName(code), "log-.txt"), rollingInterval: RollingInterval.Day)
            .CreateLogger());

        // Passing the message as a property keeps braces in terminal text from being read as
        // template holes.
        logger.Write(ToLogEventLevel(logLevel), exception, "{Message}", message);
    }

    public bool TryLog(string terminalCode, LogLevel logLevel, Exception? exception, string message)
    {
        try
        {
            Log(terminalCode, logLevel, exception, message);
            return true;
        }
        catch (Exception)
        {
            // Any failure is reported as false instead of propagating, including a failure to
            // create the file or its directory.
            return false;
        }
    }

    public void Dispose()
    {
        foreach (var logger in _loggers.Values)
            logger.Dispose();
    }

    private static string ToFileName(string terminalCode)
    {
        var invalid = Path.GetInvalidFileNameChars();
        // Each character the platform rejects in file names is replaced by '_', so "a/b" becomes
        // "a_b".
        return new string(terminalCode.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
    }

    /// <summary>
    /// Critical, None and any other value all fall through to Fatal.
    /// </summary>
    private static LogEventLevel ToLogEventLevel(LogLevel logLevel) => logLevel switch
    {
        LogLevel.Trace => LogEventLevel.Verbose,
        LogLevel.Debug => LogEventLevel.Debug,
        LogLevel.Information => LogEventLevel.Information,
        LogLevel.Warning => LogEventLevel.Warning,
        LogLevel.Error => LogEventLevel.Error,
        _ => LogEventLevel.Fatal,
    };
}
