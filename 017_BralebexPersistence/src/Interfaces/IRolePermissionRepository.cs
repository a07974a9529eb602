/*
 * Repository contract for RolePermission entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IRolePermissionRepository : IBaseEntityRepository<RolePermission>
{
}
