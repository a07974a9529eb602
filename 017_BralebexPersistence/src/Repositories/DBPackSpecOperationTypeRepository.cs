using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Pack spec operation types have no text search fields.
/// </summary>
public class DBPackSpecOperationTypeRepository : DBBaseEntityRepository<PackSpecOperationType>, IPackSpecOperationTypeRepository
{
    public DBPackSpecOperationTypeRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
