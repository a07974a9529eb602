/*
 * Exposes EggProductionSystem persistence entirely through DBBaseEntityService; the constructor
 * only passes the context, repository and event store to the base class, and no member is added or
 * overridden.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

namespace Bralebex.Persistence.Services;

public class DBEggProductionSystemService : DBBaseEntityService<EggProductionSystem>, IEggProductionSystemService
{
    public DBEggProductionSystemService(
        AppDbContext dbContext,
        IEggProductionSystemRepository eggProductionSystemRepository,
        IEntityEventStore entityEventStore)
        : base(dbContext, eggProductionSystemRepository, entityEventStore)
    {
    }
}
