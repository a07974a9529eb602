/*
 * Employee entity on BaseDbEntity, active by default and optionally linked to a User through
 * UserId and the User reference.
 */
namespace Bralebex.Core.Entities;

public sealed class Employee : BaseDbEntity {
    /// <summary>
    /// null! leaves these strings null until assigned, although their declared type is
    /// non-nullable.
    /// </summary>
    public string Code { get; set; } = null!;
    public string Name { get; set; } = null!;
    public string WorkEmail { get; set; } = null!;
    public string JobTitle { get; set; } = null!;
    public bool IsActive { get; set; } = true;
    public Guid? UserId { get; set; }
    public User? User { get; set; }
}
