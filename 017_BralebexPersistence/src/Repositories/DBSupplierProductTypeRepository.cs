using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Supplier product types have no text search fields.
/// </summary>
public class DBSupplierProductTypeRepository : DBBaseEntityRepository<SupplierProductType>, ISupplierProductTypeRepository
{
    public DBSupplierProductTypeRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
