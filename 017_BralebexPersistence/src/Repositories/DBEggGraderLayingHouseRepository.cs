using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Grader laying houses have no text search fields.
/// </summary>
public class DBEggGraderLayingHouseRepository : DBBaseEntityRepository<EggGraderLayingHouse>, IEggGraderLayingHouseRepository
{
    public DBEggGraderLayingHouseRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
