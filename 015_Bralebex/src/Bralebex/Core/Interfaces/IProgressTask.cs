/*
 * Describes asynchronous work that reports ProgressReport values and flags whether it supports
 * cancellation.
 */
using Bralebex.Core.Common;

namespace Bralebex.Core.Interfaces;

public interface IProgressTask
{
    bool SupportsCancellation { get; }

    Task ExecuteAsync(IProgress<ProgressReport> progress, CancellationToken cancellationToken);
}
