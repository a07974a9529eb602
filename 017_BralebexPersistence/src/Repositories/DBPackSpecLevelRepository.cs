using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Pack spec levels have no text search fields.
/// </summary>
public class DBPackSpecLevelRepository : DBBaseEntityRepository<PackSpecLevel>, IPackSpecLevelRepository
{
    public DBPackSpecLevelRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
