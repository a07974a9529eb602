/*
 * Immutable pairing of a mode with a list of date ranges, plus factory helpers for each mode.
 */
using Bralebex.UI.Wpf.Enums;

namespace Bralebex.UI.Wpf.Models;

public sealed class DateAvailability
{
    public DateAvailability(DateAvailabilityMode mode, IEnumerable<DateRange> ranges)
    {
        ArgumentNullException.ThrowIfNull(ranges);

        Mode = mode;
        // ToArray copies the input, so later changes to the caller's collection do not alter
        // Ranges. A null argument throws before any field is set.
        Ranges = ranges.ToArray();
    }

    public DateAvailabilityMode Mode { get; }

    public IReadOnlyList<DateRange> Ranges { get; }

    public static DateAvailability Blacklist(IEnumerable<DateRange> ranges) => new(
        mode: DateAvailabilityMode.Blacklist,
        ranges: ranges);

    public static DateAvailability Blacklist(params DateRange[] ranges) => new(
        mode: DateAvailabilityMode.Blacklist,
        ranges: ranges);

    public static DateAvailability Whitelist(IEnumerable<DateRange> ranges) => new(
        mode: DateAvailabilityMode.Whitelist,
        ranges: ranges);

    public static DateAvailability Whitelist(params DateRange[] ranges) => new(
        mode: DateAvailabilityMode.Whitelist,
        ranges: ranges);

    /// <summary>
    /// AllowAll is one shared blacklist with no ranges, and DenyAll below is one shared whitelist
    /// with no ranges.
    /// </summary>
    public static DateAvailability AllowAll { get; }
        = new(DateAvailabilityMode.Blacklist, []);

    public static DateAvailability DenyAll { get; }
        = new(DateAvailabilityMode.Whitelist, []);
}
