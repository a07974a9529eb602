namespace Bralebex.Core.Util;

/// <summary>
/// Shared navigation include paths for user queries.
/// </summary>
public static class UserUtil
{
    /// <summary>
    /// Gets the navigation paths to include when fetching users for an index or list view.
    /// </summary>
    public static string[] IndexIncludes => ["UserRoles", "UserRoles.Role"];

    /// <summary>
    /// Gets the navigation paths to include when fetching a single user for editing.
    /// </summary>
    public static string[] EditIncludes => ["UserRoles", "UserRoles.Role"];
}
