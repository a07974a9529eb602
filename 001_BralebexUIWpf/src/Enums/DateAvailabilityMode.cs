namespace Bralebex.UI.Wpf.Enums;

/// <summary>
/// Blacklist is first and so is the default value (0) of this enum.
/// </summary>
public enum DateAvailabilityMode
{
    /// <summary>
    /// Date ranges in the collection represent dates that the user cannot select.
    /// </summary>
    Blacklist,

    /// <summary>
    /// Date ranges in the collection represent dates that the user can select.
    /// </summary>
    Whitelist
}
