using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// User roles have no text search fields.
/// </summary>
public class DBUserRoleRepository : DBBaseEntityRepository<UserRole>, IUserRoleRepository
{
    public DBUserRoleRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
