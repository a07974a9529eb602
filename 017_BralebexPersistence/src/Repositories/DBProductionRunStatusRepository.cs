/*
 * Gives ProductionRunStatus entities the generic base repository, adding no members of its own.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Repositories;

public class DBProductionRunStatusRepository : DBBaseEntityRepository<ProductionRunStatus>, IProductionRunStatusRepository
{
    /// <summary>
    /// The context passes unchanged to the base constructor, and nothing else is configured here.
    /// </summary>
    public DBProductionRunStatusRepository(AppDbContext dbContext) : base(dbContext)
    {
    }
}
