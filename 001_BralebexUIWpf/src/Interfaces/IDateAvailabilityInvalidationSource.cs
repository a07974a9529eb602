using Bralebex.UI.Wpf.Models;

namespace Bralebex.UI.Wpf.Interfaces;

/// <summary>
/// Optional source of invalidation events for date-availability callers.
/// </summary>
public interface IDateAvailabilityInvalidationSource
{
    /// <summary>
    /// Raised when a scope of date-availability information for the current caller may be stale.
    /// </summary>
    event EventHandler<DateAvailabilityChangedEventArgs> AvailabilityChanged;
}
