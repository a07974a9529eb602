using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Product units have no text search fields.
/// </summary>
public class DBProductUomRepository : DBBaseEntityRepository<ProductUom>, IProductUomRepository
{
    public DBProductUomRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
