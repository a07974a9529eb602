using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Pack spec products are searched by name.
/// </summary>
public class DBPackSpecProductRepository : DBBaseEntityRepository<PackSpecProduct>, IPackSpecProductRepository
{
    public DBPackSpecProductRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Name];
    }
}
