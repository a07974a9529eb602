/*
 * Joins a role, by its id, to one permission code stored as text.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Bralebex.Core.ValueObjects;
using PolyType;

namespace Bralebex.Core.Entities;

[GenerateShape]
public partial class RolePermission : BaseDbEntity
{
    public Guid RoleId { get; set; }
    public string PermissionCode { get; set; }

    public Role? Role { get; set; }

    /// <summary>
    /// Not mapped to the database, so the permission is stored only as the PermissionCode text.
    /// </summary>
    [NotMapped]
    public Permission Permission { get; }
}
