using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Product suppliers are searched by the supplier's reference or GTIN.
/// </summary>
public class DBProductSupplierRepository : DBBaseEntityRepository<ProductSupplier>, IProductSupplierRepository
{
    public DBProductSupplierRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.SupplierReference, e => e.GTIN];
    }
}
