/*
 * Runs FastReport's compiler warm-up on demand; the debugger attributes keep this method out of
 * stepping.
 */
using System.Diagnostics;
using FastReport;
using FastReport.Utils;
using Bralebex.Core.Services;
using Bralebex.Reporting.Interfaces;

namespace Bralebex.Reporting.Wpf.Services;

public class ReportService : IReportService
{
    [DebuggerHidden]
    [DebuggerStepThrough]
    public void Warmup()
    {
        Config.CompilerWarmup();
    }
}
