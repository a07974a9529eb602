/*
 * Signals that date availability has changed. Invalidate with no argument raises
 * AvailabilityChanged with a null range, and the overload passes the given range.
 */
using Bralebex.UI.Wpf.Interfaces;

namespace Bralebex.UI.Wpf.Models;

public sealed class DateAvailabilityInvalidationSource : IDateAvailabilityInvalidationSource
{
    public event EventHandler<DateAvailabilityChangedEventArgs>? AvailabilityChanged;

    public void Invalidate()
    {
        AvailabilityChanged?.Invoke(this, new DateAvailabilityChangedEventArgs());
    }

    public void Invalidate(DateRange range)
    {
        AvailabilityChanged?.Invoke(this, new DateAvailabilityChangedEventArgs(range));
    }
}
