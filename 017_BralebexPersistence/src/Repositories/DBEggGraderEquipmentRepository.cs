using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Grader equipment is searched and listed by name.
/// </summary>
public class DBEggGraderEquipmentRepository : DBBaseEntityRepository<EggGraderEquipment>, IEggGraderEquipmentRepository
{
    public DBEggGraderEquipmentRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [e => e.Name];
        DefaultOrder = [new(e => e.Name)];
    }
}
