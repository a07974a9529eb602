using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Grader types are searched by code or name and listed by code.
/// </summary>
public class DBEggGraderTypeRepository : DBBaseEntityRepository<EggGraderType>, IEggGraderTypeRepository
{
    public DBEggGraderTypeRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Code, e => e.Name];
        DefaultOrder = [new(e => e.Code)];
    }
}
