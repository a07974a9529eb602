/*
 * Repository contract for UserRole entities, adding no members to the generic base.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces;

public interface IUserRoleRepository : IBaseEntityRepository<UserRole>
{
}
