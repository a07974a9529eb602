namespace Bralebex.Core.Util;

/// <summary>
/// Julian (day-of-year) dates as used in lot codes.
/// </summary>
public static class JulianUtil
{
    /// <summary>
    /// Day of the year in three digits, a dash and the year in two digits, e.g. 18 September 2025
    /// is "261-25".
    /// </summary>
    public static string ToDddYy(DateTime date) =>
        $"{date.DayOfYear:D3}-{date:yy}";
}
