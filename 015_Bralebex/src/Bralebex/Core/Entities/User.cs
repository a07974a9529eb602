namespace Bralebex.Core.Entities;

/// <summary>
/// A person who logs in, by username and password or by PIN code. Roles come through UserRoles.
/// </summary>
public class User : BaseDbEntity
{
    public string Username { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Email { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
    public string PinCode { get; set; } = string.Empty;
    public bool IsActive { get; set; } = true;
    public bool IsSuperAdmin { get; set; }

    /// <summary>
    /// Built-in user that cannot be deleted.
    /// </summary>
    public bool IsSystemUser { get; set; }

    public List<UserRole>? UserRoles { get; set; }
}
