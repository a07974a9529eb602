/*
 * Contract for writing log entries tagged with a terminal code, level, optional exception and
 * message.
 */
namespace Bralebex.Server.Interfaces;

public interface ITerminalLogWriter
{
    void Log(string terminalCode, LogLevel logLevel, Exception? exception, string message);
    bool TryLog(string terminalCode, LogLevel logLevel, Exception? exception, string message);
}
