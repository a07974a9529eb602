using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Grader product mappings have no text search fields.
/// </summary>
public class DBEggGraderProductMappingRepository : DBBaseEntityRepository<EggGraderProductMapping>, IEggGraderProductMappingRepository
{
    public DBEggGraderProductMappingRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
