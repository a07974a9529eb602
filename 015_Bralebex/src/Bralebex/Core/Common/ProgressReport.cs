namespace Bralebex.Core.Common;

/// <summary>
/// Progress of a long-running task: how far it is, in percent, and what it is doing.
/// </summary>
public record ProgressReport(int Percentage, string? Message = null);
