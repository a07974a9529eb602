using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Packaging material types are searched by code or name and listed by code.
/// </summary>
public class DBPackagingMaterialTypeRepository : DBBaseEntityRepository<PackagingMaterialType>, IPackagingMaterialTypeRepository
{
    public DBPackagingMaterialTypeRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Code, e => e.Name];
        DefaultOrder = [new(e => e.Code)];
    }
}
