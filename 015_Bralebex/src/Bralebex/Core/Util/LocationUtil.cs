namespace Bralebex.Core.Util;

/// <summary>
/// Utility methods for <see cref="Bralebex.Core.Entities.Location"/> queries.
/// </summary>
public static class LocationUtil
{
    /// <summary>
    /// Gets the navigation paths to include when fetching a single location for editing.
    /// </summary>
    /// <remarks>
    /// Eager-loads the egg producer site so the caller can display
    /// and modify its address details.
    /// </remarks>
    /// <value>
    /// An array containing <c>EggProducerSite</c>.
    /// </value>
    public static string[] EditIncludes => ["EggProducerSite"];
}
