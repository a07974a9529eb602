using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Pack spec materials have no text search fields.
/// </summary>
public class DBPackSpecMaterialRepository : DBBaseEntityRepository<PackSpecMaterial>, IPackSpecMaterialRepository
{
    public DBPackSpecMaterialRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
