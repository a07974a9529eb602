using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Packaging lines have no text search fields and are listed by line number.
/// </summary>
public class DBProductPackagingLineRepository : DBBaseEntityRepository<ProductPackagingLine>, IProductPackagingLineRepository
{
    public DBProductPackagingLineRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
        DefaultOrder = [new(e => e.LineNumber)];
    }
}
