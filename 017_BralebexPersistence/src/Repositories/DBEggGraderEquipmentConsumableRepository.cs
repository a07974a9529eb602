/*
 * Registers grader equipment consumables with an empty list of text search fields and sets no
 * default order of its own.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

/// <summary>
/// Equipment consumables have no text search fields.
/// </summary>
public class DBEggGraderEquipmentConsumableRepository : DBBaseEntityRepository<EggGraderEquipmentConsumable>, IEggGraderEquipmentConsumableRepository
{
    public DBEggGraderEquipmentConsumableRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
