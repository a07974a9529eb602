using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Pack specs are searched by code or name and listed by code.
/// </summary>
public class DBPackSpecRepository : DBBaseEntityRepository<PackSpec>, IPackSpecRepository
{
    public DBPackSpecRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Code, e => e.Name];
        DefaultOrder = [new(e => e.Code)];
    }
}
