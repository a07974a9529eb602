using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Production systems are searched and listed by code.
/// </summary>
public class DBEggProductionSystemRepository : DBBaseEntityRepository<EggProductionSystem>, IEggProductionSystemRepository
{
    public DBEggProductionSystemRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Code];
        DefaultOrder = [new(e => e.Code)];
    }
}
