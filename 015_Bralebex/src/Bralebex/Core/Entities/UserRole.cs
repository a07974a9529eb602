namespace Bralebex.Core.Entities;

/// <summary>
/// Links a user to one of its roles.
/// </summary>
public class UserRole : BaseDbEntity
{
    public Guid UserId { get; set; }
    public Guid RoleId { get; set; }
    public User? User { get; set; }
    public Role? Role { get; set; }
}
