using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Location types are searched by code or name and listed by name.
/// </summary>
public class DBLocationTypeRepository : DBBaseEntityRepository<LocationType>, ILocationTypeRepository
{
    public DBLocationTypeRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Code, e => e.Name];
        DefaultOrder = [new(e => e.Name)];
    }
}
