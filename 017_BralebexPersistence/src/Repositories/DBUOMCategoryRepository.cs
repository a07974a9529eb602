using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Unit categories are searched and listed by name.
/// </summary>
public class DBUOMCategoryRepository : DBBaseEntityRepository<UOMCategory>, IUOMCategoryRepository
{
    public DBUOMCategoryRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Name];
        DefaultOrder = [new(e => e.Name)];
    }
}
