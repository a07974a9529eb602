using Bralebex.Backoffice.ValueObjects;

namespace Bralebex.Backoffice.Interfaces;

/// <summary>
/// Gathers the figures and lists the back-office dashboard shows.
/// </summary>
public interface IDashboardService
{
    Task<DashboardSnapshot> GetSnapshotAsync();
}
