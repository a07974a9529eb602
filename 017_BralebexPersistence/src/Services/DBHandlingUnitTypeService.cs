/*
 * Gives handling unit types the shared entity service behaviour unchanged; the constructor only
 * passes context, repository and event store to the base.
 */
namespace Bralebex.Persistence.Services;

using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;

public class DBHandlingUnitTypeService : DBBaseEntityService<HandlingUnitType>, IHandlingUnitTypeService
{
    public DBHandlingUnitTypeService(AppDbContext dbContext, IHandlingUnitTypeRepository repository, IEntityEventStore entityEventStore) : base(dbContext, repository, entityEventStore)
    {
    }
}
