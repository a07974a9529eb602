/*
 * Async logging contract: one member takes a PerfTraceResult, the other a
 * Microsoft.Extensions.Logging level, an exception and a message.
 */
using static Bralebex.Core.Diagnostics.PerfTrace;
using Microsoft.Extensions.Logging;

namespace Bralebex.Core.Interfaces;

public interface IDiagnosticsService
{
	Task LogPerfTraceAsync(PerfTraceResult perfTraceResult);
	Task LogAsync(LogLevel logLevel, Exception exception, string message);
}
