using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Role permissions are searched by permission code.
/// </summary>
public class DBRolePermissionRepository : DBBaseEntityRepository<RolePermission>, IRolePermissionRepository
{
    public DBRolePermissionRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.PermissionCode];
    }
}
