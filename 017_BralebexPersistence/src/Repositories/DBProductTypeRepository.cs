using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Product types are searched by code or name and listed by name.
/// </summary>
public class DBProductTypeRepository : DBBaseEntityRepository<ProductType>, IProductTypeRepository
{
    public DBProductTypeRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Code, e => e.Name];
        DefaultOrder = [new(e => e.Name)];
    }
}
