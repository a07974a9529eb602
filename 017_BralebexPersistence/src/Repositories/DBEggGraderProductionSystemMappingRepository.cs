using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Production system mappings are searched by the grader's own id string.
/// </summary>
public class DBEggGraderProductionSystemMappingRepository : DBBaseEntityRepository<EggGraderProductionSystemMapping>, IEggGraderProductionSystemMappingRepository
{
    public DBEggGraderProductionSystemMappingRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.EggGraderStringId];
    }
}
