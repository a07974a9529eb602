/*
 * Gives location types the shared entity service behaviour unchanged; the constructor only passes
 * context, repository and event store to the base.
 */
namespace Bralebex.Persistence.Services;

using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

public class DBLocationTypeService : DBBaseEntityService<LocationType>, ILocationTypeService
{
    public DBLocationTypeService(AppDbContext dbContext, ILocationTypeRepository locationTypeRepository, IEntityEventStore entityEventStore) : base(dbContext, locationTypeRepository, entityEventStore)
    {
    }
}
