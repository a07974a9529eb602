using Bralebex.Core.Common;
using Bralebex.Core.ValueObjects;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents a functional role (e.g., QA_Lead, Sanitation_Team).
/// </summary>
public class Role : BaseDbEntity
{
    /// <summary>
    /// The unique name of the role.
    /// </summary>
    public string Name { get; set; }
        = string.Empty;

    /// <summary>
    /// Indicates if the role is active.
    /// </summary>
    public bool IsActive { get; set; } = true;

    /// <summary>
    /// True for built-in roles that cannot be deleted.
    /// </summary>
    public bool IsSystemRole { get; set; }

    /// <summary>
    /// True for Administrator role
    /// </summary>
    public bool HasAllPermissions { get; set; }

    public List<UserRole> UserRoles { get; set; }

    public List<RolePermission> RolePermissions { get; set; }

    /// <summary>
    /// With HasAllPermissions set, every permission is returned regardless of RolePermissions.
    /// Otherwise the result is null when RolePermissions is not loaded.
    /// </summary>
    [NotMapped] public List<Permission> Permissions => HasAllPermissions ? Permission.List() : RolePermissions?.Select(rp => rp.Permission).ToList()!;
    
    /// <summary>
    /// Reports 0 when Permissions is null.
    /// </summary>
    [NotMapped] public int PermissionCount => Permissions?.Count ?? 0;
    
    /// <summary>
    /// Skips user-role entries whose User is not loaded, so the count can be lower than UserRoles.
    /// </summary>
    [NotMapped] public List<User> Users => UserRoles?.Where(rp => rp.User != null).Select(rp => rp.User).ToList()!;
    
    /// <summary>
    /// Comma-separated user names; empty when there are no users.
    /// </summary>
    [NotMapped] public string UsersStr => Users == null ? string.Empty : string.Join(", ", Users.Select(l => l.Name));
}

/// <summary>
/// Represents a permission within the system.
/// </summary>
public class RolePermission : BaseDbEntity
{
    /// <summary>
    /// The code identifying the permission (e.g., "Inventory_WarehouseArea_View").
    /// </summary>
    public string PermissionCode { get; set; }
        = string.Empty;

    public Guid RoleId { get; set; }

    public Role Role { get; set; }

    /// <summary>
    /// Resolved from PermissionCode on each read; only the code is stored.
    /// </summary>
    [NotMapped] public Permission Permission => Permission.FromCode(PermissionCode);
}
