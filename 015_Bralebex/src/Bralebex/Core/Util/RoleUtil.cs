namespace Bralebex.Core.Util;

/// <summary>
/// Shared navigation include paths for role queries.
/// </summary>
/// <remarks>
/// Defines the canonical lists of EF Core navigation properties to eager-load
/// when querying roles, ensuring consistent data fetching across services.
/// </remarks>
public static class RoleUtil
{
    /// <summary>
    /// Gets the navigation paths to include when fetching roles for an index or list view.
    /// </summary>
    /// <remarks>
    /// Eager-loads both the role-permission pivot and the related <see cref="Bralebex.Core.Entities.User"/>
    /// entities so the caller can build a complete index view without additional queries.
    /// </remarks>
    /// <value>
    /// An array containing <c>RolePermissions</c> and <c>UserRoles.User</c>.
    /// </value>
    public static string[] IndexIncludes => ["RolePermissions", "UserRoles.User"];

    /// <summary>
    /// Gets the navigation paths to include when fetching a single role for editing.
    /// </summary>
    /// <remarks>
    /// Eager-loads the role-permission pivot so the caller can display and
    /// modify the assigned <see cref="Bralebex.Core.Enums.PermissionCode"/> values.
    /// </remarks>
    /// <value>
    /// An array containing <c>RolePermissions</c>.
    /// </value>
    public static string[] EditIncludes => ["RolePermissions"];
}
