/*
 * Event data for an availability change. Range stays null when built with no arguments, marking a
 * change that is not limited to one range.
 */
namespace Bralebex.UI.Wpf.Models;

public sealed class DateAvailabilityChangedEventArgs : EventArgs
{
    public DateAvailabilityChangedEventArgs()
    {
    }

    public DateAvailabilityChangedEventArgs(DateRange range) => Range = range;

    public DateRange? Range { get; }
}
