/*
 * Passed to handlers that decide availability for RequestedRange. A handler records its answer by
 * calling one of the four methods, and each call overwrites any earlier one. Result stays null if
 * none is called.
 */
namespace Bralebex.UI.Wpf.Models;

public sealed class DateAvailabilityEventArgs : EventArgs
{
    internal DateAvailabilityEventArgs(DateRange requestedRange)
    {
        RequestedRange = requestedRange;
    }

    public DateRange RequestedRange { get; }

    public DateAvailability? Result { get; private set; }

    public void AllowAll()
    {
        Result = DateAvailability.AllowAll;
    }

    public void DenyAll()
    {
        Result = DateAvailability.DenyAll;
    }

    public void SetWhitelist(IEnumerable<DateRange> ranges)
    {
        Result = DateAvailability.Whitelist(ranges);
    }

    public void SetBlacklist(IEnumerable<DateRange> ranges)
    {
        Result = DateAvailability.Blacklist(ranges);
    }
}
