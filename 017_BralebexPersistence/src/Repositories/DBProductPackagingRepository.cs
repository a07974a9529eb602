using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Product packagings are searched by name or GTIN and listed by name.
/// </summary>
public class DBProductPackagingRepository : DBBaseEntityRepository<ProductPackaging>, IProductPackagingRepository
{
    public DBProductPackagingRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Name, e => e.GTIN];
        DefaultOrder = [new(e => e.Name)];
    }
}
